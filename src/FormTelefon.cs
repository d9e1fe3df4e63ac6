/*
 * Phone-registration step of the wizard. The constructor fills two labels with the given licence
 * number and the licence's hardware key, and the user types the activation key that is read back
 * to them. Next stores the number and key through Registr at the licence's registry path, then
 * asks the licence to check the stored registration: success shows a message and closes the form,
 * failure marks the key box and keeps the form open. Back reopens the registration-method step
 * with the same licence, and Cancel only closes.
 */
namespace licence
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Step of the activation wizard for registration by phone: shows the licence number and the
	/// hardware key to be read out and accepts the activation key read back.
	/// </summary>
	internal class FormTelefon : Form
	{
		private GroupBox groupBox1;

		private Label label1;

		private Label licencniCislo;

		private Label label3;

		private Label hwKlic;

		private GroupBox groupBox2;

		private Label label4;

		private TextBox aktivacniKlic;

		private Label label2;

		private Button buttonStorno;

		private Button buttonDalsi;

		private Button buttonZpet;

		private ErrorProvider errorProvider;

		private Licence aktualniLic;

		private Container components = null;

		public FormTelefon(Licence licence, string licenceNumber)
		{
			// A null licence is refused before any control is built, because the hardware-key
			// label and every button handler depend on it.
			if (licence == null)
			{
				throw new Exception("Nenastavil jsi adresu serveru nebo program pro ktery to pouzivas");
			}
			this.aktualniLic = licence;
			this.InitializeComponent();
			this.licencniCislo.Text = licenceNumber;
			this.hwKlic.Text = licence.returnHWKey();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.licencniCislo = new Label();
			this.label3 = new Label();
			this.hwKlic = new Label();
			this.groupBox2 = new GroupBox();
			this.label4 = new Label();
			this.aktivacniKlic = new TextBox();
			this.label2 = new Label();
			this.buttonStorno = new Button();
			this.buttonDalsi = new Button();
			this.buttonZpet = new Button();
			this.errorProvider = new ErrorProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.licencniCislo);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.hwKlic);
			this.groupBox1.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox1.ForeColor = Color.Firebrick;
			this.groupBox1.Location = new Point(48, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(480, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Krok 4 - Nahlaste telefonicky tyto údaje";
			// 
			// label1
			// 
			this.label1.ForeColor = SystemColors.ControlText;
			this.label1.Location = new Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new Size(200, 23);
			this.label1.Text = "Licenční číslo produktu";
			// 
			// licencniCislo
			// 
			this.licencniCislo.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.licencniCislo.Location = new Point(232, 32);
			this.licencniCislo.Name = "licencniCislo";
			this.licencniCislo.Size = new Size(208, 30);
			// 
			// label3
			// 
			this.label3.ForeColor = SystemColors.ControlText;
			this.label3.Location = new Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new Size(200, 23);
			this.label3.Text = "Hardwarový klíč";
			// 
			// hwKlic
			// 
			this.hwKlic.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.hwKlic.Location = new Point(232, 72);
			this.hwKlic.Name = "hwKlic";
			this.hwKlic.Size = new Size(208, 30);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.aktivacniKlic);
			this.groupBox2.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox2.ForeColor = Color.Firebrick;
			this.groupBox2.Location = new Point(48, 152);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(480, 93);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Krok 5";
			// 
			// label4
			// 
			this.label4.ForeColor = SystemColors.ControlText;
			this.label4.Location = new Point(8, 40);
			this.label4.Name = "label4";
			this.label4.Size = new Size(200, 23);
			this.label4.Text = "Zadejte sdělený aktivační klíč";
			// 
			// aktivacniKlic
			// 
			this.aktivacniKlic.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.aktivacniKlic.ForeColor = Color.Firebrick;
			this.aktivacniKlic.Location = new Point(232, 32);
			this.aktivacniKlic.Name = "aktivacniKlic";
			this.aktivacniKlic.Size = new Size(208, 30);
			this.aktivacniKlic.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			this.label2.Location = new Point(48, 336);
			this.label2.Name = "label2";
			this.label2.Size = new Size(400, 37);
			this.label2.Text = "Pro dokončení registrace klikněte na tlačítko \"Další\".";
			// 
			// buttonStorno
			// 
			this.buttonStorno.FlatStyle = FlatStyle.System;
			this.buttonStorno.Location = new Point(304, 376);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.TabIndex = 4;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.Click += new EventHandler(this.buttonStorno_Click);
			// 
			// buttonDalsi
			// 
			this.buttonDalsi.FlatStyle = FlatStyle.System;
			this.buttonDalsi.Location = new Point(496, 376);
			this.buttonDalsi.Name = "buttonDalsi";
			this.buttonDalsi.TabIndex = 2;
			this.buttonDalsi.Text = "Další";
			this.buttonDalsi.Click += new EventHandler(this.buttonDalsi_Click);
			// 
			// buttonZpet
			// 
			this.buttonZpet.FlatStyle = FlatStyle.System;
			this.buttonZpet.Location = new Point(400, 376);
			this.buttonZpet.Name = "buttonZpet";
			this.buttonZpet.TabIndex = 3;
			this.buttonZpet.Text = "Zpět";
			this.buttonZpet.Click += new EventHandler(this.buttonZpet_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// FormTelefon
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(584, 406);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonZpet);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonDalsi);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "FormTelefon";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Registrace produktu";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void buttonDalsi_Click(object sender, EventArgs e)
		{
			Registr registr = new Registr(this.aktualniLic.getPathRegistry);
			// Writing before the check is required, since registeringUser is called without
			// arguments and works only from what the registry holds.
			registr.writeToReg(this.licencniCislo.Text, this.aktivacniKlic.Text);
			if (this.aktualniLic.registeringUser())
			{
				MessageBox.Show("Registrace proběhla v pořádku.");
				this.Dispose();
				return;
			}
			// The form stays open with the error icon beside the key box, so the user can correct
			// the key and press Next again.
			this.errorProvider.SetError(this.aktivacniKlic, "Aktivační klíč není správný");
		}

		private void buttonZpet_Click(object sender, EventArgs e)
		{
			FormZpusobRegistrace formZpusobRegistrace = new FormZpusobRegistrace(this.aktualniLic);
			formZpusobRegistrace.Show();
			this.Dispose();
		}

		private void buttonStorno_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}
	}
}
