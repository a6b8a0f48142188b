/*
 * Shows a fixed, read-only help text on the accelerogram file format and the record multiplier. It
 * opens in a tool window centred on screen, and its Izlaz button closes it. The layout matches the
 * program description window; only the text differs.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Text describing the accelerogram file format and the record multiplier.
    /// </summary>
    public class PomocZaUcitavanjeAkcelerograma : Form
    {
        private Button buttonIzlaz;
        private TextBox textBoxPomoc;
        private System.ComponentModel.Container components;

        public PomocZaUcitavanjeAkcelerograma()
        {
            // A failure while building the controls disposes what was made and rethrows the same
            // exception.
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

        private void InitializeComponent()
        {
            this.buttonIzlaz = new Button();
            this.textBoxPomoc = new TextBox();
            base.SuspendLayout();
            this.buttonIzlaz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonIzlaz.Location = new Point(432, 368);
            this.buttonIzlaz.Name = "buttonIzlaz";
            this.buttonIzlaz.Size = new Size(75, 23);
            this.buttonIzlaz.TabIndex = 0;
            this.buttonIzlaz.Text = "Izlaz";
            this.buttonIzlaz.UseVisualStyleBackColor = true;
            this.buttonIzlaz.Click += new EventHandler(this.buttonIzlaz_Click);
            this.textBoxPomoc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxPomoc.BackColor = Color.White;
            this.textBoxPomoc.Location = new Point(13, 13);
            this.textBoxPomoc.Multiline = true;
            this.textBoxPomoc.Name = "textBoxPomoc";
            this.textBoxPomoc.ReadOnly = true;
            this.textBoxPomoc.ScrollBars = ScrollBars.Vertical;
            this.textBoxPomoc.Size = new Size(494, 345);
            this.textBoxPomoc.TabIndex = 1;
            this.textBoxPomoc.WordWrap = true;
            this.textBoxPomoc.Text =
                "FORMAT DATOTEKE\r\n" +
                "Datoteka sa zapisom je obican tekst, jedan podatak u jednom redu:\r\n" +
                "\r\n" +
                "ime zapisa\r\n" +
                "vremenski interval u sekundama\r\n" +
                "broj redova N\r\n" +
                "N redova, u svakom jedno ubrzanje tla\r\n" +
                "\r\n" +
                "Primer:\r\n" +
                "\r\n" +
                "Primer\r\n" +
                "0.01\r\n" +
                "4\r\n" +
                "0.0\r\n" +
                "0.12\r\n" +
                "-0.05\r\n" +
                "0.3\r\n" +
                "\r\n" +
                "Datoteka sa grupom zapisa sadrzi vise ovakvih blokova jedan za drugim (dugme \"Ucitaj datoteku " +
                "sa grupom zapisa\"). Dugme \"Ucitaj datoteku sa jednim zapisom\" uzima samo prvi blok.\r\n" +
                "Brojevi se pisu sa decimalnim separatorom iz podesavanja sistema (istim koji program koristi pri " +
                "snimanju). Datoteka koja nije u ovom obliku se odbija uz poruku i nista se ne ucitava.\r\n" +
                "\r\n" +
                "MNOZILAC ZAPISA\r\n" +
                "Svaka ucitana vrednost ubrzanja mnozi se ovim brojem (npr. 9.81 pretvara vrednosti u g u m/s2; " +
                "1.0 ih ostavlja kakve jesu). Mnozilac mora biti broj.";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(520, 412);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxPomoc);
            base.Controls.Add(this.buttonIzlaz);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "PomocZaUcitavanjeAkcelerograma";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pomoc za ucitavanje akcelerograma";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void buttonIzlaz_Click(object sender, EventArgs e)
        {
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
