/*
 * Collects a user name and a licence number, then registers the Licence passed to the constructor
 * either over the Internet or by phone. On load, a reachability check chooses the registration
 * method, and only after that is Next enabled. Next checks both fields in order and stores the
 * name in the registry. It then either registers online or hands the number to FormTelefon. Back
 * and Storno dispose this form, and Back first opens FormUvodni.
 */
namespace licence
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	internal class FormZpusobRegistrace : Form
	{
		private GroupBox groupBox1;

		private Label label1;

		private GroupBox groupBox2;

		private Button buttonStorno;

		private Button buttonDalsi;

		private Button buttonZpet;

		private ErrorProvider errorProvider;

		private TextBox LicencniCislo;

		private RadioButton registraceTelefon;

		private RadioButton registraceOnLine;

		private GroupBox groupBox3;

		private Label label3;

		private TextBox jmenoUzivatele;

		private Label label2;

		private Label label4;

		private Licence aktualniLic;

		private Container components = null;

		public FormZpusobRegistrace(Licence licence)
		{
			// A null licence is rejected before any control is built, because every handler reads
			// aktualniLic.
			if (licence == null)
			{
				throw new Exception("Nenastavil jsi adresu serveru nebo program pro ktery to pouzivas");
			}
			this.aktualniLic = licence;
			this.InitializeComponent();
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
			this.LicencniCislo = new TextBox();
			this.groupBox1 = new GroupBox();
			this.registraceTelefon = new RadioButton();
			this.registraceOnLine = new RadioButton();
			this.label1 = new Label();
			this.groupBox2 = new GroupBox();
			this.buttonStorno = new Button();
			this.buttonDalsi = new Button();
			this.buttonZpet = new Button();
			this.errorProvider = new ErrorProvider();
			this.groupBox3 = new GroupBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.jmenoUzivatele = new TextBox();
			this.label2 = new Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// LicencniCislo
			// 
			this.LicencniCislo.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.LicencniCislo.ForeColor = Color.Firebrick;
			this.LicencniCislo.Location = new Point(232, 32);
			this.LicencniCislo.Name = "LicencniCislo";
			this.LicencniCislo.Size = new Size(208, 30);
			this.LicencniCislo.TabIndex = 1;
			this.LicencniCislo.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.registraceTelefon);
			this.groupBox1.Controls.Add(this.registraceOnLine);
			this.groupBox1.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox1.ForeColor = Color.Firebrick;
			this.groupBox1.Location = new Point(48, 240);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(480, 93);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Krok 3 - Vyberte si způsob registrace";
			this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
			// 
			// registraceTelefon
			// 
			this.registraceTelefon.ForeColor = SystemColors.ControlText;
			this.registraceTelefon.Location = new Point(16, 64);
			this.registraceTelefon.Name = "registraceTelefon";
			this.registraceTelefon.TabIndex = 1;
			this.registraceTelefon.Text = "Telefonicky";
			// 
			// registraceOnLine
			// 
			this.registraceOnLine.ForeColor = SystemColors.ControlText;
			this.registraceOnLine.Location = new Point(16, 32);
			this.registraceOnLine.Name = "registraceOnLine";
			this.registraceOnLine.TabIndex = 0;
			this.registraceOnLine.Text = "Internet";
			// 
			// label1
			// 
			this.label1.ForeColor = SystemColors.ControlText;
			this.label1.Location = new Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new Size(200, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Zadejte licenční číslo produktu";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.LicencniCislo);
			this.groupBox2.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox2.ForeColor = Color.Firebrick;
			this.groupBox2.Location = new Point(48, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(480, 93);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Krok 2";
			this.groupBox2.Enter += new EventHandler(this.groupBox2_Enter);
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
			this.buttonDalsi.Enabled = false;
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
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.jmenoUzivatele);
			this.groupBox3.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox3.ForeColor = Color.Firebrick;
			this.groupBox3.Location = new Point(48, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(480, 93);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Krok 1";
			this.groupBox3.Enter += new EventHandler(this.groupBox3_Enter);
			// 
			// label4
			// 
			this.label4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			this.label4.ForeColor = SystemColors.ControlText;
			this.label4.Location = new Point(232, 56);
			this.label4.Name = "label4";
			this.label4.Size = new Size(208, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Zvolte si jakékoliv jméno. ";
			// 
			// label3
			// 
			this.label3.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.label3.ForeColor = SystemColors.ControlText;
			this.label3.Location = new Point(8, 32);
			this.label3.Name = "label3";
			this.label3.Size = new Size(208, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Zadejte Vaše uživatelské jméno";
			// 
			// jmenoUzivatele
			// 
			this.jmenoUzivatele.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.jmenoUzivatele.ForeColor = Color.Firebrick;
			this.jmenoUzivatele.Location = new Point(232, 24);
			this.jmenoUzivatele.Name = "jmenoUzivatele";
			this.jmenoUzivatele.Size = new Size(208, 30);
			this.jmenoUzivatele.TabIndex = 0;
			this.jmenoUzivatele.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			this.label2.Location = new Point(48, 336);
			this.label2.Name = "label2";
			this.label2.Size = new Size(400, 37);
			this.label2.TabIndex = 6;
			this.label2.Text = "Pro pokračování v registraci klikněte na tlačítko \"Další\".";
			// 
			// FormZpusobRegistrace
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(584, 406);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonZpet);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonDalsi);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "FormZpusobRegistrace";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Rennelor - registrace produktu";
			this.Load += new EventHandler(this.FormZpusobRegistrace_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void buttonDalsi_Click(object sender, EventArgs e)
		{
			// A name of only spaces counts as empty. The name is written to the registry before
			// the licence number is checked, so it stays stored even if that check fails.
			if (this.jmenoUzivatele.Text.Trim().Length != 0)
			{
				this.errorProvider.SetError(this.jmenoUzivatele, null);
				Registr.writeToReg(this.jmenoUzivatele.Text, "UserName", this.aktualniLic.getPathRegistry);
			}
			else
			{
				this.errorProvider.SetError(this.jmenoUzivatele, "Prosím vložte jméno");
				return;
			}
			if (Licence.VerificationInputLc(this.LicencniCislo.Text))
			{
				this.errorProvider.SetError(this.LicencniCislo, null);
				if (this.registraceOnLine.Checked)
				{
					// On failure the form stays open, so the user can pick phone registration and
					// press Next again.
					if (this.aktualniLic.registeringUserFirst(this.LicencniCislo.Text))
					{
						MessageBox.Show("Registrace proběhla v pořádku.");
						this.Dispose();
						return;
					}
					MessageBox.Show("Registrace přes Internet se nezdařila. Vyzkoušejte prosím telefonickou.");
					return;
				}
				else
				{
					FormTelefon formTelefon = new FormTelefon(this.aktualniLic, this.LicencniCislo.Text);
					formTelefon.Show();
					this.Dispose();
				}
			}
			else
			{
				this.errorProvider.SetError(this.LicencniCislo, "Licenční číslo není ve správném formátu");
			}
		}

		private void FormZpusobRegistrace_Load(object sender, EventArgs e)
		{
			this.validateInternetConnection();
		}

		private void validateInternetConnection()
		{
			// With no Internet, the online option is disabled and phone is preselected, so a
			// method is always checked once Next is enabled.
			if (!WebServer.accesInternet(this.aktualniLic.getUrlWeb))
			{
				this.registraceOnLine.Enabled = false;
				this.registraceTelefon.Checked = true;
			}
			else
			{
				this.registraceOnLine.Checked = true;
			}
			this.buttonDalsi.Enabled = true;
		}

		private void buttonZpet_Click(object sender, EventArgs e)
		{
			FormUvodni formUvodni = new FormUvodni(this.aktualniLic);
			formUvodni.Show();
			this.Dispose();
		}

		private void buttonStorno_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}

		private void groupBox3_Enter(object sender, EventArgs e)
		{
		}

		private void groupBox2_Enter(object sender, EventArgs e)
		{
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
		}
	}
}
