// The host program's part: licence server address and registry path from the command line,
// the run counted, and the registration wizard opened while the product is not registered.
using System;
using System.Windows.Forms;
using licence;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		Licence licence = new Licence(args[0], args[1]);
		licence.verificationRun("Priklad");
		if (licence.registeringUser())
		{
			return;
		}
		new FormUvodni(licence).Show();
		// the wizard's steps hand on to each other, so no form is the main one
		Application.Idle += delegate
		{
			if (Application.OpenForms.Count == 0)
			{
				Application.ExitThread();
			}
		};
		Application.Run();
	}
}
