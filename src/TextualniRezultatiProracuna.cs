/*
 * Lists the loaded accelerograms from the shared static list nizZapisa in a combo box and shows
 * the chosen record's peak-response table in a fixed-width text box. The record is remembered as
 * an object, so a refill after the records change keeps it while it is still loaded. The static
 * helpers build the table text and read one spectrum value by index. The graph window gets this
 * form and reads the chosen record and spectrum through the two index properties.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// MDI child that lists the loaded records and shows the results table of the chosen one. It
    /// tells the graph which record and which spectrum are chosen.
    /// </summary>
    public class TextualniRezultatiProracuna : Form
    {
        /// <summary>
        /// The spectra in the order of DajVrednostSpektra.
        /// </summary>
        internal static readonly string[] naziviSpektara = { "Pomeranje", "Brzina", "Relativno ubrzanje", "Apsolutno ubrzanje", "Pseudo brzina", "Pseudo ubrzanje" };

        /// <summary>
        /// Null until a record is shown and whenever the list is empty; it is found again with
        /// IndexOf, so it survives when other records are reordered or removed.
        /// </summary>
        private Akcelerogram izabraniZapis;
        private Label label1;
        private ComboBox comboBoxImeAkcelerograma;
        private Label label2;
        private ComboBox comboBoxSpektar;
        private Button buttonGrafickiPrikaz;
        private TextBox textBoxRezultati;
        private System.ComponentModel.Container components;

        public TextualniRezultatiProracuna()
        {
            try
            {
                this.InitializeComponent();
                // Filling the spectrum list from naziviSpektara keeps its indices equal to the
                // cases of DajVrednostSpektra, and choosing 0 keeps dajIzabraniSpektar from being
                // -1.
                this.comboBoxSpektar.Items.AddRange(naziviSpektara);
                this.comboBoxSpektar.SelectedIndex = 0;
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// -1 when no record is chosen, for example while nizZapisa is empty.
        /// </summary>
        public int dajSelektovaniIndex { get { return this.comboBoxImeAkcelerograma.SelectedIndex; } }

        public int dajIzabraniSpektar { get { return this.comboBoxSpektar.SelectedIndex; } }

        /// <summary>
        /// Refills the names from nizZapisa, keeps the chosen record while it is loaded, else takes
        /// the first, and shows its table.
        /// </summary>
        public void PopuniPoljaNaFormi()
        {
            int indeks = ParametriNumerickeIntegracije.nizZapisa.IndexOf(this.izabraniZapis);
            // A record that is no longer loaded falls back to the first one: with A, B, C loaded
            // and B shown, deleting B gives -1 here, and A is shown.
            if (indeks < 0 && ParametriNumerickeIntegracije.nizZapisa.Count > 0)
            {
                indeks = 0;
            }
            this.comboBoxImeAkcelerograma.Items.Clear();
            foreach (Akcelerogram zapis in ParametriNumerickeIntegracije.nizZapisa)
            {
                this.comboBoxImeAkcelerograma.Items.Add(zapis.DajImeAkcelerograma());
            }
            // Leaving -1 after Clear, a chosen index raises SelectedIndexChanged, which shows the table.
            this.comboBoxImeAkcelerograma.SelectedIndex = indeks;
            // With nizZapisa empty, the index stays -1 after Clear and no change event fires, so
            // the old table and record are cleared here.
            if (indeks < 0)
            {
                this.PrikaziIzabraniZapis();
            }
        }

        private void PrikaziIzabraniZapis()
        {
            int indeks = this.comboBoxImeAkcelerograma.SelectedIndex;
            // The names were added in nizZapisa order, so the combo index is also the list index.
            this.izabraniZapis = indeks < 0 ? null : (Akcelerogram) ParametriNumerickeIntegracije.nizZapisa[indeks];
            this.textBoxRezultati.Text = this.izabraniZapis == null ? "" : DajTabelu(this.izabraniZapis);
        }

        /// <summary>
        /// The table of one record: its header, then per period T and the peak value and time of
        /// each of the six results. The window and both spectrum saves use it.
        /// </summary>
        internal static string DajTabelu(Akcelerogram zapis)
        {
            StringBuilder tabela = new StringBuilder();
            tabela.AppendLine("Akcelerogram: " + zapis.DajImeAkcelerograma());
            tabela.AppendLine("Vremenski interval: " + Convert.ToString(zapis.DajVremenskiInterval()) + " s");
            tabela.AppendLine("Broj redova: " + Convert.ToString(zapis.DajBrojRedovaAkcelerograma()));
            // A record that has not been computed yet gets its header and a note instead of an
            // empty table.
            if (zapis.DajBrojPeriodOscilovanja() == 0)
            {
                tabela.AppendLine("Nema rezultata proracuna za ovaj akcelerogram.");
                return tabela.ToString();
            }
            // The columns are right-aligned: 8 characters for T, then 14 for each peak and 10 for
            // its time, with G6 giving six significant digits. The header passes strings, for
            // which G6 is ignored, so its titles get the same widths; for example, T = 0.1 prints
            // as five spaces and then 0.1.
            const string red = "{0,8:G6}{1,14:G6}{2,10:G6}{3,14:G6}{4,10:G6}{5,14:G6}{6,10:G6}{7,14:G6}{8,10:G6}{9,14:G6}{10,10:G6}{11,14:G6}{12,10:G6}";
            tabela.AppendLine(string.Format(red, "T[s]", "Sd[m]", "t[s]", "Sv[m/s]", "t[s]", "Sa[m/s2]", "t[s]", "Saps[m/s2]", "t[s]", "PSv[m/s]", "t[s]", "PSa[m/s2]", "t[s]"));
            for (int i = 0; i < zapis.DajBrojPeriodOscilovanja(); i++)
            {
                // Every getter takes the same period index i, so one row holds T and the peak and
                // time of all six results for that period.
                tabela.AppendLine(string.Format(red, zapis.DajPeriodOscilovanja(i),
                    zapis.DajAbsMaxPomeranje(i), zapis.DajVremeAbsMaxPomeranje(i),
                    zapis.DajAbsMaxBrzinu(i), zapis.DajVremeAbsMaxBrzinu(i),
                    zapis.DajAbsMaxUbrzanje(i), zapis.DajVremeAbsMaxUbrzanje(i),
                    zapis.DajAbsMaxApsolutnoUbrzanje(i), zapis.DajVremeAbsMaxApsolutnoUbrzanje(i),
                    zapis.DajAbsMaxPseudoBrzinu(i), zapis.DajVremeAbsMaxPseudoBrzinu(i),
                    zapis.DajAbsMaxPseudoUbrzanje(i), zapis.DajVremeAbsMaxPseudoUbrzanje(i)));
            }
            return tabela.ToString();
        }

        /// <summary>
        /// The value of spectrum spektar (an index of naziviSpektara) at period index i.
        /// </summary>
        internal static double DajVrednostSpektra(Akcelerogram zapis, int spektar, int i)
        {
            switch (spektar)
            {
                case 0:
                    return zapis.DajAbsMaxPomeranje(i);
                case 1:
                    return zapis.DajAbsMaxBrzinu(i);
                case 2:
                    return zapis.DajAbsMaxUbrzanje(i);
                case 3:
                    return zapis.DajAbsMaxApsolutnoUbrzanje(i);
                case 4:
                    return zapis.DajAbsMaxPseudoBrzinu(i);
                // Index 5 and any other value, -1 included, give pseudo acceleration.
                default:
                    return zapis.DajAbsMaxPseudoUbrzanje(i);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBoxImeAkcelerograma = new ComboBox();
            this.label2 = new Label();
            this.comboBoxSpektar = new ComboBox();
            this.buttonGrafickiPrikaz = new Button();
            this.textBoxRezultati = new TextBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Akcelerogram za poseban prikaz";
            this.comboBoxImeAkcelerograma.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxImeAkcelerograma.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxImeAkcelerograma.Location = new Point(8, 30);
            this.comboBoxImeAkcelerograma.Name = "comboBoxImeAkcelerograma";
            this.comboBoxImeAkcelerograma.Size = new Size(300, 24);
            this.comboBoxImeAkcelerograma.TabIndex = 0;
            this.comboBoxImeAkcelerograma.SelectedIndexChanged += new EventHandler(this.comboBoxImeAkcelerograma_SelectedIndexChanged);
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(320, 9);
            this.label2.Name = "label2";
            this.label2.Text = "Spektar za graficki prikaz";
            this.comboBoxSpektar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBoxSpektar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSpektar.Location = new Point(320, 30);
            this.comboBoxSpektar.Name = "comboBoxSpektar";
            this.comboBoxSpektar.Size = new Size(180, 24);
            this.comboBoxSpektar.TabIndex = 1;
            this.buttonGrafickiPrikaz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonGrafickiPrikaz.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.buttonGrafickiPrikaz.Location = new Point(508, 28);
            this.buttonGrafickiPrikaz.Name = "buttonGrafickiPrikaz";
            this.buttonGrafickiPrikaz.Size = new Size(140, 28);
            this.buttonGrafickiPrikaz.TabIndex = 2;
            this.buttonGrafickiPrikaz.Text = "Graficki prikaz";
            this.buttonGrafickiPrikaz.UseVisualStyleBackColor = true;
            this.buttonGrafickiPrikaz.Click += new EventHandler(this.buttonGrafickiPrikaz_Click);
            this.textBoxRezultati.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxRezultati.BackColor = Color.White;
            this.textBoxRezultati.Font = new Font("Courier New", 9F);
            this.textBoxRezultati.Location = new Point(8, 64);
            this.textBoxRezultati.Multiline = true;
            this.textBoxRezultati.Name = "textBoxRezultati";
            this.textBoxRezultati.ReadOnly = true;
            this.textBoxRezultati.ScrollBars = ScrollBars.Both;
            this.textBoxRezultati.Size = new Size(640, 352);
            this.textBoxRezultati.TabIndex = 3;
            this.textBoxRezultati.WordWrap = false;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(656, 432);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxRezultati);
            base.Controls.Add(this.buttonGrafickiPrikaz);
            base.Controls.Add(this.comboBoxSpektar);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.comboBoxImeAkcelerograma);
            base.Controls.Add(this.label1);
            base.Font = new Font("Arial", 10f);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "TextualniRezultatiProracuna";
            this.Text = "Textualni rezultati proracuna";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void comboBoxImeAkcelerograma_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.PrikaziIzabraniZapis();
        }

        private void buttonGrafickiPrikaz_Click(object sender, EventArgs e)
        {
            // The graph gets this form so it can read the chosen record and spectrum; ShowDialog
            // blocks until the graph is closed.
            new GrafickiRezultatiProracuna(this).ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
