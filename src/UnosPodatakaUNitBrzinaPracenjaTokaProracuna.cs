/*
 * Lets the user pick which progress windows a run shows (period, record, row) and two rates for
 * the row window. On confirmation it writes them into the ParametriNumerickeIntegracije object
 * passed to the constructor, not into statics, so the caller reads them from its own object after
 * the dialog closes. Period and record tracking start on and row tracking off, with rates of 1000
 * and 100.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that chooses the progress windows of a run and the rates of the row window.
    /// </summary>
    public class UnosPodatakaUNitBrzinaPracenjaTokaProracuna : Form
    {
        /// <summary>
        /// The object the choices are written to; it is set right after the controls are built and
        /// never replaced by this form.
        /// </summary>
        public ParametriNumerickeIntegracije tempParametri;
        private Button buttonPrenesiPodatak;
        private CheckBox checkBoxPeriod;
        private CheckBox checkBoxZapis;
        private CheckBox checkBoxRedZapisa;
        private Label label1;
        private TextBox textBoxBrzinaMenjanjaProzora;
        private Label label2;
        private TextBox textBoxBrzinaUpisa;
        private System.ComponentModel.Container components;

        public UnosPodatakaUNitBrzinaPracenjaTokaProracuna(ParametriNumerickeIntegracije temp)
        {
            try
            {
                this.InitializeComponent();
                this.tempParametri = temp;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        private void InitializeComponent()
        {
            this.buttonPrenesiPodatak = new Button();
            this.checkBoxPeriod = new CheckBox();
            this.checkBoxZapis = new CheckBox();
            this.checkBoxRedZapisa = new CheckBox();
            this.label1 = new Label();
            this.textBoxBrzinaMenjanjaProzora = new TextBox();
            this.label2 = new Label();
            this.textBoxBrzinaUpisa = new TextBox();
            base.SuspendLayout();
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Checked = true;
            this.checkBoxPeriod.Location = new Point(13, 13);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.TabIndex = 0;
            this.checkBoxPeriod.Text = "Prati period oscilovanja";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            this.checkBoxZapis.AutoSize = true;
            this.checkBoxZapis.Checked = true;
            this.checkBoxZapis.Location = new Point(13, 36);
            this.checkBoxZapis.Name = "checkBoxZapis";
            this.checkBoxZapis.TabIndex = 1;
            this.checkBoxZapis.Text = "Prati zapis (akcelerogram)";
            this.checkBoxZapis.UseVisualStyleBackColor = true;
            this.checkBoxRedZapisa.AutoSize = true;
            this.checkBoxRedZapisa.Location = new Point(13, 59);
            this.checkBoxRedZapisa.Name = "checkBoxRedZapisa";
            this.checkBoxRedZapisa.TabIndex = 2;
            this.checkBoxRedZapisa.Text = "Prati red u trenutnom zapisu";
            this.checkBoxRedZapisa.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 88);
            this.label1.Name = "label1";
            this.label1.Text = "Novi prozor za redove posle broja redova:";
            this.textBoxBrzinaMenjanjaProzora.Location = new Point(240, 85);
            this.textBoxBrzinaMenjanjaProzora.Name = "textBoxBrzinaMenjanjaProzora";
            this.textBoxBrzinaMenjanjaProzora.Size = new Size(69, 20);
            this.textBoxBrzinaMenjanjaProzora.TabIndex = 3;
            this.textBoxBrzinaMenjanjaProzora.Text = "1000";
            this.textBoxBrzinaMenjanjaProzora.TextAlign = HorizontalAlignment.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 112);
            this.label2.Name = "label2";
            this.label2.Text = "Upis rednog broja na svakih redova:";
            this.textBoxBrzinaUpisa.Location = new Point(240, 109);
            this.textBoxBrzinaUpisa.Name = "textBoxBrzinaUpisa";
            this.textBoxBrzinaUpisa.Size = new Size(69, 20);
            this.textBoxBrzinaUpisa.TabIndex = 4;
            this.textBoxBrzinaUpisa.Text = "100";
            this.textBoxBrzinaUpisa.TextAlign = HorizontalAlignment.Right;
            this.buttonPrenesiPodatak.Location = new Point(201, 139);
            this.buttonPrenesiPodatak.Name = "buttonPrenesiPodatak";
            this.buttonPrenesiPodatak.Size = new Size(108, 23);
            this.buttonPrenesiPodatak.TabIndex = 5;
            this.buttonPrenesiPodatak.Text = "Prenesi podatak";
            this.buttonPrenesiPodatak.UseVisualStyleBackColor = true;
            this.buttonPrenesiPodatak.Click += new EventHandler(this.buttonPrenesiPodatak_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(321, 186);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxBrzinaUpisa);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxBrzinaMenjanjaProzora);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.checkBoxRedZapisa);
            base.Controls.Add(this.checkBoxZapis);
            base.Controls.Add(this.checkBoxPeriod);
            base.Controls.Add(this.buttonPrenesiPodatak);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "UnosPodatakaUNitBrzinaPracenjaTokaProracuna";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pracenje toka proracuna";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The write rate must be a whole number of at least 1, as Proracun divides by it. A field
        /// that is not such a number is refused and the dialog stays open.
        /// </summary>
        private void buttonPrenesiPodatak_Click(object sender, EventArgs e)
        {
            double brzinaMenjanja;
            int brzinaUpisa;
            // Both fields are parsed with the current culture, the rate of change first, and the
            // || stops at the first failure; a write rate of 0 or 2.5 is refused.
            if (!double.TryParse(this.textBoxBrzinaMenjanjaProzora.Text, out brzinaMenjanja) || !int.TryParse(this.textBoxBrzinaUpisa.Text, out brzinaUpisa) || brzinaUpisa < 1)
            {
                MessageBox.Show("Upisi broj za promenu prozora i ceo broj od najmanje 1 za upis.", this.Text);
                return;
            }
            // Each check box is stored as 1 or 0 rather than as a bool.
            this.tempParametri.pratilacPromeneProlaskaKrozPerioda = this.checkBoxPeriod.Checked ? 1 : 0;
            this.tempParametri.pratilacPromeneProlaskaKrozAkcelerograme = this.checkBoxZapis.Checked ? 1 : 0;
            this.tempParametri.pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma = this.checkBoxRedZapisa.Checked ? 1 : 0;
            this.tempParametri.brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma = brzinaMenjanja;
            this.tempParametri.brzinaUpisaUProzorZaZapiseJednogAkcelerograma = brzinaUpisa;
            // Closing only after all five writes means a refused entry leaves the object
            // unchanged.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
