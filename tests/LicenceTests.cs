/*
 * xUnit tests that start a local licence server on port 18765 in a background thread once for the
 * whole class. They redirect the console into a shared writer so the requests the server logs can
 * be asserted. Every test instance first deletes its registry trees under HKEY_CURRENT_USER, so
 * stored registrations, run counters and product keys don't carry over between tests. The wizard
 * forms are driven by clicking buttons and reading controls by name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using licence;
using Microsoft.Win32;
using Xunit;

public class LicenceTests
{
	const string Path = "SOFTWARE\\LicenceTests";
	const string Url = "http://127.0.0.1:18765/";
	static readonly StringWriter serverOutput = new StringWriter();
	readonly Licence licence = new Licence(Url, Path);

	static LicenceTests()
	{
		Console.SetOut(serverOutput);
		new Thread(() => LicenceServer.Main(new[] { "18765" })) { IsBackground = true }.Start();
		// The fixed half-second pause is the only thing giving the server time to start listening
		// before the first request.
		Thread.Sleep(500);
	}

	public LicenceTests()
	{
		// Passing false means a missing key is ignored instead of throwing.
		Registry.CurrentUser.DeleteSubKeyTree(Path, false);
		// This second tree is where verificationRun keeps its Count value, so clearing it makes
		// RunsAreCounted start from zero.
		Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\Bramezo\\LicenceTests", false);
	}

	static T Find<T>(Form form, string name) where T : Control
	{
		// Find with true searches nested controls, so controls inside group boxes are found; if
		// none matches, indexing the empty array throws.
		return (T)form.Controls.Find(name, true)[0];
	}

	static string Error(Form form, string name)
	{
		// The private errorProvider field is read by reflection; GetError returns an empty string
		// for a control with no error set.
		ErrorProvider errorProvider = (ErrorProvider)form.GetType().GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		return errorProvider.GetError(Find<Control>(form, name));
	}

	[Fact]
	public void HardwareKeyIsStableBase60()
	{
		string key = licence.returnHWKey();
		Assert.Equal(key, new Licence(Url, Path).returnHWKey());
		Assert.Equal(key, Conversion.Conversion10To60(Conversion.Conversion60To10(key)));
	}

	[Fact]
	public void ConversionIsBase60MostSignificantFirstWithoutZ()
	{
		Assert.Equal("0", Conversion.Conversion10To60(0));
		// 61 is 1·60 + 1, so it gives the digits 1 and 1, most significant first.
		Assert.Equal("11", Conversion.Conversion10To60(61));
		Assert.Equal(59, Conversion.Conversion60To10("y"));
		// Z is not one of the digits, so the conversion returns -1.
		Assert.Equal(-1, Conversion.Conversion60To10("1Z"));
	}

	[Theory]
	[InlineData("1234")]
	[InlineData("12345678901")]
	[InlineData("1234Z")]
	[InlineData("10000")]
	public void LicenceNumberFormatIsRefused(string lc)
	{
		Assert.False(Licence.VerificationInputLc(lc));
	}

	[Fact]
	public void StoredRegistrationIsChecked()
	{
		Assert.False(licence.registeringUser());
		new Registr(Path).writeToReg("12345", "ABCDEFGHIJKL");
		Assert.Equal(new[] { "12345", "ABCDEFGHIJKL" }, new Registr(Path).readFromReg());
		// Storing an arbitrary number and key pair is still not accepted as a registration.
		Assert.False(licence.registeringUser());
	}

	[Fact]
	public void BuildProductRefusesRegistration()
	{
		Assert.False(Registr.verificationProducts(Path));
		Registry.CurrentUser.CreateSubKey(Path + "\\Produkt").Close();
		// A plain Produkt subkey is not enough; only the Produkt Build subkey makes the check
		// return true.
		Assert.False(Registr.verificationProducts(Path));
		Registry.CurrentUser.CreateSubKey(Path + "\\Produkt Build").Close();
		Assert.True(Registr.verificationProducts(Path));
	}

	[Fact]
	public void RunsAreCounted()
	{
		Assert.True(licence.verificationRun("LicenceTests"));
		Assert.True(licence.verificationRun("LicenceTests"));
		// Two runs give 2 because the constructor removed the earlier counter.
		Assert.Equal(2, Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Bramezo\\LicenceTests", "Count", 0));
	}

	[Fact]
	public void OnlineRegistrationIsRefusedByServer()
	{
		Registr.writeToReg("Jan", "UserName", Path);
		Assert.False(licence.registeringUserFirst("12345"));
		// The server log line carries the number, the hardware key and the name read from the
		// UserName value written just above.
		Assert.Contains("lc=12345 hw=" + licence.returnHWKey() + " name=Jan", serverOutput.ToString());
		Assert.True(WebServer.accesInternet(Url));
		// Nothing listens on port 1, so the access check fails.
		Assert.False(WebServer.accesInternet("http://127.0.0.1:1/"));
	}

	[Fact]
	public void WizardHandsOnBetweenSteps()
	{
		FormUvodni uvodni = new FormUvodni(licence);
		uvodni.Show();
		Find<Button>(uvodni, "buttonDalsi").PerformClick();
		Assert.True(uvodni.IsDisposed);
		// The test holds no reference to the next step, so it looks it up by name among the open
		// forms.
		Form zpusob = Application.OpenForms["FormZpusobRegistrace"];
		Assert.True(Find<RadioButton>(zpusob, "registraceOnLine").Checked);
		Find<Button>(zpusob, "buttonZpet").PerformClick();
		Assert.True(zpusob.IsDisposed);
		Form zpet = Application.OpenForms["FormUvodni"];
		Find<Button>(zpet, "buttonStorno").PerformClick();
		Assert.True(zpet.IsDisposed);
	}

	[Fact]
	public void RegistrationStepWithoutServerOffersPhone()
	{
		FormZpusobRegistrace zpusob = new FormZpusobRegistrace(new Licence("http://127.0.0.1:1/", Path));
		zpusob.Show();
		// With the server unreachable, the online option is disabled and the phone option is
		// preselected.
		Assert.False(Find<RadioButton>(zpusob, "registraceOnLine").Enabled);
		Assert.True(Find<RadioButton>(zpusob, "registraceTelefon").Checked);
		zpusob.Dispose();
	}

	[Fact]
	public void RegistrationStepChecksNameAndNumber()
	{
		FormZpusobRegistrace zpusob = new FormZpusobRegistrace(licence);
		zpusob.Show();
		Find<Button>(zpusob, "buttonDalsi").PerformClick();
		Assert.Equal("Prosím vložte jméno", Error(zpusob, "jmenoUzivatele"));
		Assert.Equal("", Error(zpusob, "LicencniCislo"));
		Find<TextBox>(zpusob, "jmenoUzivatele").Text = "Jan";
		Find<TextBox>(zpusob, "LicencniCislo").Text = "ABC";
		Find<Button>(zpusob, "buttonDalsi").PerformClick();
		Assert.Equal("", Error(zpusob, "jmenoUzivatele"));
		Assert.Equal("Licenční číslo není ve správném formátu", Error(zpusob, "LicencniCislo"));
		// The name is saved to the registry even though the licence number was rejected.
		Assert.Equal("Jan", Registry.GetValue("HKEY_CURRENT_USER\\" + Path, "UserName", null));
		Assert.False(zpusob.IsDisposed);
		zpusob.Dispose();
	}

	[Fact]
	public void PhoneStepRefusesWrongActivationKey()
	{
		FormTelefon telefon = new FormTelefon(licence, "12345");
		telefon.Show();
		Assert.Equal("12345", Find<Label>(telefon, "licencniCislo").Text);
		Assert.Equal(licence.returnHWKey(), Find<Label>(telefon, "hwKlic").Text);
		Find<TextBox>(telefon, "aktivacniKlic").Text = "ABCDEFGHIJKL";
		Find<Button>(telefon, "buttonDalsi").PerformClick();
		Assert.Equal("Aktivační klíč není správný", Error(telefon, "aktivacniKlic"));
		Assert.False(telefon.IsDisposed);
		telefon.Dispose();
	}
}
