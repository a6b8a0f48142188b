/*
 * Shows a fixed, read-only help text on how the program is used. It opens in a tool window centred
 * on screen, and its single Izlaz button closes it. The text is set in code, and nothing in the
 * form changes it afterwards.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Text describing how the program is used. The main window reuses one instance, so Izlaz
    /// only closes (hides) the modal dialog.
    /// </summary>
    public class OProgramu : Form
    {
        private Button buttonIzlaz;
        private TextBox textBoxOpis;
        private System.ComponentModel.Container components;

        public OProgramu()
        {
            // If building the controls throws, the partly built form is disposed, and then the
            // same exception is rethrown with its stack intact.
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
            this.textBoxOpis = new TextBox();
            base.SuspendLayout();
            this.buttonIzlaz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonIzlaz.Location = new Point(432, 368);
            this.buttonIzlaz.Name = "buttonIzlaz";
            this.buttonIzlaz.Size = new Size(75, 23);
            this.buttonIzlaz.TabIndex = 0;
            this.buttonIzlaz.Text = "Izlaz";
            this.buttonIzlaz.UseVisualStyleBackColor = true;
            this.buttonIzlaz.Click += new EventHandler(this.buttonIzlaz_Click);
            this.textBoxOpis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxOpis.BackColor = Color.White;
            this.textBoxOpis.Location = new Point(13, 13);
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.ReadOnly = true;
            this.textBoxOpis.ScrollBars = ScrollBars.Vertical;
            this.textBoxOpis.Size = new Size(494, 345);
            this.textBoxOpis.TabIndex = 1;
            this.textBoxOpis.WordWrap = true;
            this.textBoxOpis.Text =
                "Program ucitava akcelerograme zemljotresa (zapise ubrzanja tla) i za niz perioda oscilovanja " +
                "integrise prigusen oscilator sa jednim stepenom slobode jednim od cetiri postupka: korak po korak - " +
                "centralne razlike, Newmark konstantno ubrzanje, Newmark linearno ubrzanje ili Duhamel. Prikazuje i " +
                "snima spektre odgovora: pomeranje, brzina, relativno ubrzanje, apsolutno ubrzanje, pseudo brzina i " +
                "pseudo ubrzanje.\r\n" +
                "\r\n" +
                "PROZOR \"Parametri za numericku integraciju\"\r\n" +
                "Dugme \"Ucitavanje akcelerograma\" otvara dijalog \"Ucitavanje akcelerograma\" sa dugmadima " +
                "\"Ucitaj datoteku sa jednim zapisom\" i \"Ucitaj datoteku sa grupom zapisa\" i poljem \"Mnozilac zapisa\" " +
                "(svaka vrednost zapisa se mnozi njime). Dugme \"Pomoc\" u tom dijalogu opisuje format datoteke.\r\n" +
                "Na listi \"Izaberi ime akcelerograma za poseban prikaz\" bira se zapis. \"Prikazi selektovani zapis\" ga " +
                "prikazuje. \"Brisi selektovani akcelerogram\" i \"Brisi sve akcelerograme\" brisu zapise posle potvrde.\r\n" +
                "\r\n" +
                "PRORACUN\r\n" +
                "\"Proracun za sve ucitane akcelerograme\" pocinje od perioda To = 0.1 s i redom u dijalozima trazi: " +
                "dT (korak perioda), Tk (krajnji period), K [kN/m] krutost, M [t] masa, ceta (koeficijent prigusenja). " +
                "Zatim se biraju tip promene perioda (K = const M promenljiva, ili K promenljivo M = const), postupak " +
                "integracije i prozori za pracenje toka proracuna (period, zapis, red zapisa) i koliko cesto se osvezavaju. " +
                "Svaka vrednost se potvrdjuje dugmetom \"Prenesi podatak\".\r\n" +
                "Tokom proracuna obrazac je zakljucan. \"Otkljucaj obrazac\" prekida proracun i otkljucava ga.\r\n" +
                "\"Spisak dinamickih karakteristika\" daje K, M i C za svaki izracunati period; spisak se moze snimiti " +
                "(\"Snimi\"), a \"Dopuni spisak\" ga osvezava.\r\n" +
                "\r\n" +
                "PROZOR \"Textualni rezultati proracuna\"\r\n" +
                "Bira se zapis i spektar. Tabela za svaki period T daje najvecu vrednost i vreme kada se javlja za svih " +
                "sest rezultata. Dugme \"Graficki prikaz\" otvara grafik: svi zapisi crveno (\"Prikazi ceo spektar\"), " +
                "izabrani plavo (\"Prikazi selektovani zapis\"), mreza (\"Prikazi mrezu\"), broj decimala i gustina mreze " +
                "za vertikalnu (V) i horizontalnu (H) osu.\r\n" +
                "\r\n" +
                "MENI Datoteka\r\n" +
                "\"Snimi selektovani akcelerogram na formi Parametri za numericku integraciju\", " +
                "\"Snimi sve akcelerograme kao grupu\" (u istom formatu kao za ucitavanje), " +
                "\"Snimi spektar odgovora\" (tabele svih zapisa), " +
                "\"Snimi spektar odgovora za selektovani akcelerogram na formi Textualni rezultati proracuna\", \"Izlaz\".\r\n" +
                "\r\n" +
                "MENI Prozori\r\n" +
                "\"Podesi standardni raspored prozora\".";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(520, 412);
            base.ControlBox = false;
            base.Controls.Add(this.textBoxOpis);
            base.Controls.Add(this.buttonIzlaz);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "OProgramu";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Opis rada programa";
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
