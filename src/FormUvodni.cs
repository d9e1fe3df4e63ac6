/*
 * Opening step of the wizard, which only shows explanatory text and passes its licence on. Next
 * opens the registration-method step with the same licence and disposes itself. Cancel disposes
 * without opening anything, and Back is disabled at design time because there is no earlier step.
 */
namespace licence
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// First step of the activation wizard: tells the user that the product is not registered yet.
	/// </summary>
	public class FormUvodni : Form
	{
		private GroupBox groupBox1;

		private Label label1;

		private Label label2;

		private Button buttonStorno;

		private Button buttonDalsi;

		private Button buttonZpet;

		private Licence aktualniLic;

		private Container components = null;

		public FormUvodni(Licence licence)
		{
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
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.buttonStorno = new Button();
			this.buttonDalsi = new Button();
			this.buttonZpet = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
			this.groupBox1.ForeColor = Color.Firebrick;
			this.groupBox1.Location = new Point(48, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(480, 305);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Registrace produktu";
			// 
			// label1
			// 
			this.label1.ForeColor = SystemColors.ControlText;
			this.label1.Location = new Point(16, 40);
			this.label1.Name = "label1";
			this.label1.Size = new Size(448, 120);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tento produkt zatím není zaregistrován.\r\n\r\nV dalším kroku zadáte své jméno a licenční číslo produktu a zvolíte registraci přes Internet nebo telefonicky.";
			// 
			// label2
			// 
			this.label2.Font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
			this.label2.Location = new Point(48, 336);
			this.label2.Name = "label2";
			this.label2.Size = new Size(400, 37);
			this.label2.TabIndex = 1;
			this.label2.Text = "Pro pokračování v registraci klikněte na tlačítko \"Další\".";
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
			this.buttonZpet.Enabled = false;
			this.buttonZpet.FlatStyle = FlatStyle.System;
			this.buttonZpet.Location = new Point(400, 376);
			this.buttonZpet.Name = "buttonZpet";
			this.buttonZpet.TabIndex = 3;
			this.buttonZpet.Text = "Zpět";
			// 
			// FormUvodni
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(584, 406);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buttonZpet);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonDalsi);
			this.Controls.Add(this.groupBox1);
			this.Name = "FormUvodni";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Registrace produktu";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void buttonDalsi_Click(object sender, EventArgs e)
		{
			FormZpusobRegistrace formZpusobRegistrace = new FormZpusobRegistrace(this.aktualniLic);
			formZpusobRegistrace.Show();
			// Disposing after Show leaves the new step as the open wizard window, which the tests
			// then look up through Application.OpenForms.
			this.Dispose();
		}

		private void buttonStorno_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}
	}
}
