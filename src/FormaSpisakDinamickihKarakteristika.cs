/*
 * Shows the stiffness, mass and damping computed for each oscillation period as a fixed-width,
 * read-only text table, built from static lists on ParametriNumerickeIntegracije. The table is
 * rebuilt from those lists when the window opens and on each "Dopuni spisak" click. "Snimi" writes
 * the shown text to a file the user picks.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormaSpisakDinamickihKarakteristika : Form
    {
        /// <summary>
        /// Set only by the parameterized constructor; PopuniPodatke reads the lists through the
        /// class, not through this instance.
        /// </summary>
        public ParametriNumerickeIntegracije tempParametriNumerickeIntegracije;

        private Button buttonIzlaz;
        private TextBox textBoxSpisakKarakteristika;
        private Button buttonSnimi;
        private SaveFileDialog saveFileDialog1;
        private Button buttonDopuniSpisak;
        private System.ComponentModel.Container components;

        public FormaSpisakDinamickihKarakteristika(ParametriNumerickeIntegracije pozivar)
        {
            try
            {
                this.InitializeComponent();
                this.tempParametriNumerickeIntegracije = pozivar;
                this.PopuniPodatke();
            }
            catch
            {
                // Releases the partly built form before the exception goes on to the caller.
                this.Dispose(true);
                throw;
            }
        }

        public FormaSpisakDinamickihKarakteristika()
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

        private void InitializeComponent()
        {
            buttonIzlaz = new Button();
            textBoxSpisakKarakteristika = new TextBox();
            buttonSnimi = new Button();
            saveFileDialog1 = new SaveFileDialog();
            buttonDopuniSpisak = new Button();
            base.SuspendLayout();
            buttonIzlaz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonIzlaz.Location = new Point(405, 245);
            buttonIzlaz.Name = "buttonIzlaz";
            buttonIzlaz.Size = new Size(75, 23);
            buttonIzlaz.TabIndex = 1;
            buttonIzlaz.Text = "Izlaz";
            buttonIzlaz.UseVisualStyleBackColor = true;
            buttonIzlaz.Click += new EventHandler(buttonIzlaz_Click);
            textBoxSpisakKarakteristika.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            textBoxSpisakKarakteristika.BackColor = Color.White;
            textBoxSpisakKarakteristika.Location = new Point(13, 13);
            textBoxSpisakKarakteristika.Multiline = true;
            textBoxSpisakKarakteristika.Name = "textBoxSpisakKarakteristika";
            textBoxSpisakKarakteristika.ReadOnly = true;
            textBoxSpisakKarakteristika.ScrollBars = ScrollBars.Both;
            textBoxSpisakKarakteristika.Size = new Size(467, 226);
            textBoxSpisakKarakteristika.TabIndex = 2;
            textBoxSpisakKarakteristika.WordWrap = false;
            buttonSnimi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSnimi.Location = new Point(324, 245);
            buttonSnimi.Name = "buttonSnimi";
            buttonSnimi.Size = new Size(75, 23);
            buttonSnimi.TabIndex = 3;
            buttonSnimi.Text = "Snimi";
            buttonSnimi.UseVisualStyleBackColor = true;
            buttonSnimi.Click += new EventHandler(buttonSnimi_Click);
            buttonDopuniSpisak.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonDopuniSpisak.Location = new Point(216, 245);
            buttonDopuniSpisak.Name = "buttonDopuniSpisak";
            buttonDopuniSpisak.Size = new Size(102, 23);
            buttonDopuniSpisak.TabIndex = 4;
            buttonDopuniSpisak.Text = "Dopuni spisak";
            buttonDopuniSpisak.UseVisualStyleBackColor = true;
            buttonDopuniSpisak.Click += new EventHandler(buttonDopuniSpisak_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(492, 280);
            base.ControlBox = false;
            base.Controls.Add(buttonDopuniSpisak);
            base.Controls.Add(buttonSnimi);
            base.Controls.Add(textBoxSpisakKarakteristika);
            base.Controls.Add(buttonIzlaz);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FormaSpisakDinamickihKarakteristika";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Spisak dinamickih karakteristika za svaki period oscilovanja";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void buttonIzlaz_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonDopuniSpisak_Click(object sender, EventArgs e)
        {
            this.PopuniPodatke();
        }

        /// <summary>
        /// One line per period computed: its number, K, M and C.
        /// </summary>
        public void PopuniPodatke()
        {
            // Right-aligns the period number in 6 characters and each value in 22, so the first
            // data row starts with "     1" followed by K, M and C, each padded to 22 characters.
            const string red = "{0,6}{1,22}{2,22}{3,22}";
            System.Text.StringBuilder spisak = new System.Text.StringBuilder();
            spisak.AppendLine(string.Format(red, "Br.", "K[kN/m]", "M[t]", "C[kNs/m]"));
            // The count comes from spisakKrutosti alone, so spisakMasa and spisakPrigusenja must
            // hold at least as many entries; with an empty list only the header row is shown.
            for (int i = 0; i < ParametriNumerickeIntegracije.spisakKrutosti.Count; i++)
            {
                spisak.AppendLine(string.Format(red, i + 1, ParametriNumerickeIntegracije.spisakKrutosti[i], ParametriNumerickeIntegracije.spisakMasa[i], ParametriNumerickeIntegracije.spisakPrigusenja[i]));
            }
            // Replaces the whole text, so a repeated call shows the current lists rather than
            // appending to the old table.
            this.textBoxSpisakKarakteristika.Text = spisak.ToString();
        }

        private void buttonSnimi_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText overwrites an existing file; cancelling the dialog writes nothing.
                System.IO.File.WriteAllText(this.saveFileDialog1.FileName, this.textBoxSpisakKarakteristika.Text);
            }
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
