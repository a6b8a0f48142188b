/*
 * Provides a small numeric input dialog. The caller sets its title, initial text and maximum
 * length through setter-only properties. On confirm the number is parsed and stored in a field of
 * the ParametriNumerickeIntegracije instance given to the constructor. The title prefix selects
 * which field receives the value, so the caller's title and the checks in
 * buttonPrenesiPodatak_Click must agree.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UnosPodatakaUNit : Form
    {
        /// <summary>
        /// Target of the entered value; set only by the parameterized constructor.
        /// </summary>
        public ParametriNumerickeIntegracije tempParametri;
        private Button buttonPrenesiPodatak;
        private TextBox textBoxPodatak;
        private System.ComponentModel.Container components;

        public UnosPodatakaUNit(ParametriNumerickeIntegracije temp)
        {
            try
            {
                this.InitializeComponent();
                this.tempParametri = temp;
            }
            catch
            {
                // Releases the partly built form before rethrowing.
                this.Dispose(true);
                throw;
            }
        }

        public UnosPodatakaUNit()
        {
            try
            {
                this.InitializeComponent();
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        public string NamestiTitl
        {
            set
            {
                this.Text = value;
            }
        }

        public string PodesiVrednostTexta
        {
            set
            {
                this.textBoxPodatak.Text = value;
            }
        }

        public int PodesiMaximalnuDuzinuUpisaBroja
        {
            set
            {
                // In WinForms a MaxLength of 0 removes the explicit limit; the designer starts the
                // box with 0.
                this.textBoxPodatak.MaxLength = value;
            }
        }

        private void InitializeComponent()
        {
            this.buttonPrenesiPodatak = new Button();
            this.textBoxPodatak = new TextBox();
            base.SuspendLayout();
            this.buttonPrenesiPodatak.Location = new Point(129, 38);
            this.buttonPrenesiPodatak.Name = "buttonPrenesiPodatak";
            this.buttonPrenesiPodatak.Size = new Size(108, 23);
            this.buttonPrenesiPodatak.TabIndex = 1;
            this.buttonPrenesiPodatak.Text = "Prenesi podatak";
            this.buttonPrenesiPodatak.UseVisualStyleBackColor = true;
            this.buttonPrenesiPodatak.Click += new EventHandler(this.buttonPrenesiPodatak_Click);
            this.textBoxPodatak.Location = new Point(12, 12);
            this.textBoxPodatak.MaxLength = 0;
            this.textBoxPodatak.Name = "textBoxPodatak";
            this.textBoxPodatak.Size = new Size(225, 20);
            this.textBoxPodatak.TabIndex = 0;
            this.textBoxPodatak.TextAlign = HorizontalAlignment.Right;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(249, 76);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxPodatak);
            base.Controls.Add(this.buttonPrenesiPodatak);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "UnosPodatakaUNit";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unos podataka";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Writes the number to the field of tempParametri that the title names, then closes. Text
        /// that is not a number is refused and the dialog stays open.
        /// </summary>
        private void buttonPrenesiPodatak_Click(object sender, EventArgs e)
        {
            double vrednost;
            // TryParse follows the current culture's number format, so the decimal separator it
            // accepts depends on system settings.
            if (!double.TryParse(this.textBoxPodatak.Text, out vrednost))
            {
                MessageBox.Show("Upisani podatak nije broj.", this.Text);
                return;
            }
            // Prefixes are compared in this order and the first match wins. A title matching none
            // stores nothing but still closes the dialog. StartsWith is case-sensitive, so "dT"
            // and "Tk" must match exactly.
            if (this.Text.StartsWith("dT"))
            {
                this.tempParametri.korakPeriodaOscilovanja = vrednost;
            }
            else if (this.Text.StartsWith("Tk"))
            {
                this.tempParametri.krajnjiPeriodOscilovanja = vrednost;
            }
            else if (this.Text.StartsWith("K"))
            {
                this.tempParametri.krutost = vrednost;
            }
            else if (this.Text.StartsWith("M"))
            {
                this.tempParametri.masa = vrednost;
            }
            else if (this.Text.StartsWith("ceta"))
            {
                this.tempParametri.kolicnikPrigusenja = vrednost;
            }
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
