/*
 * Hosts the program's MDI main window. It creates the parameter window and the textual results
 * window, tiles them with the parameter window at a fixed width, routes the four save commands to
 * one file writer, and guards exit with a confirmation. The string field izlaz goes from "NE" to
 * "DA" once the user confirms exit, before Application.Exit, so the FormClosing that exit raises
 * passes through without asking again. Saving reads the static record list on
 * ParametriNumerickeIntegracije and the selected index of whichever window the chosen command
 * names.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class GlavnaForma : Form
    {
        /// <summary>
        /// Exit flag: "NE" until exit is confirmed, then "DA"; it is compared as an exact string.
        /// </summary>
        public string izlaz;

        private System.ComponentModel.Container components;
        private ParametriNumerickeIntegracije formaParametriIntegracije;
        private TextualniRezultatiProracuna formaTextualniRezultatiProracuna;
        private GrafickiRezultatiProracuna formaGrafickiRezultatiProracuna;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem snimiSpektarOdgovoraToolStripMenuItem;
        private ToolStripMenuItem snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem;
        private OProgramu textOProgramu;
        private ToolStripMenuItem snimiSelektovaniAkcelerogramToolStripMenuItem;
        private ToolStripMenuItem snimiSveAkcelerogrameKaoGrupuToolStripMenuItem;
        private ToolStripMenuItem izlazToolStripMenuItem;
        private MenuStrip menuStripMeniGlavneForme;
        private ToolStripMenuItem datotekaToolStripMenuItem;
        private ToolStripMenuItem prozoriToolStripMenuItem;
        private ToolStripMenuItem oProgramuToolStripMenuItem;
        private ToolStripMenuItem podesiStandardniRasporedProzoraToolStripMenuItem;
        private ToolStripMenuItem opisRadaProgramaToolStripMenuItem;

        public GlavnaForma()
        {
            try
            {
                this.InitializeComponent();
                // The child windows must exist before PodesiProzore, which sets their bounds.
                this.FormirajDecuProzore();
                this.PodesiProzore();
                this.textOProgramu = new OProgramu();
                this.izlaz = "NE";
            }
            catch
            {
                this.Dispose(true);
                throw;
            }
        }

        public void IzlazIzPrograma(FormClosingEventArgs ePozivar)
        {
            if (this.izlaz == "DA")
            {
                // Second pass, raised by Application.Exit itself: the close goes on without
                // calling it again.
            }
            else if (MessageBox.Show("Da li zelite da izadjete iz programa?", "Izlazak iz programa!!!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.formaParametriIntegracije.PrekiniProracun();
                // The flag is set before Application.Exit, because exit raises FormClosing again
                // and only "DA" lets that pass without a second question.
                this.izlaz = "DA";
                Application.Exit();
            }
            else
            {
                // Answering No keeps the main window and its children open.
                ePozivar.Cancel = true;
            }
        }

        private void FormirajDecuProzore()
        {
            // The textual window is created first because the parameter window's constructor
            // receives it.
            this.formaTextualniRezultatiProracuna = new TextualniRezultatiProracuna {
                MdiParent = this
            };
            this.formaParametriIntegracije = new ParametriNumerickeIntegracije(this.formaTextualniRezultatiProracuna) {
                MdiParent = this
            };
            this.formaParametriIntegracije.Show();
            this.formaTextualniRezultatiProracuna.Show();
        }

        /// <summary>
        /// Parameter window at the left with fixed width 549 px, text window filling the rest. With
        /// Height 800 and menu height 24: pomak = 62 and visina = 726. With Width 1280 the text
        /// window starts at x = 551 and is 1280 - 549 - 26 = 705 px wide.
        /// </summary>
        private void PodesiProzore()
        {
            // TileVertical arranges the children first; the SetBounds calls below then set the
            // bounds of both windows explicitly.
            base.LayoutMdi(MdiLayout.TileVertical);
            int pomak = this.menuStripMeniGlavneForme.Height + 38;
            int sirina = base.Width;
            int visina = (base.Height - pomak) - 12;
            this.formaParametriIntegracije.SetBounds(1, 1, 549, visina);
            this.formaTextualniRezultatiProracuna.SetBounds(this.formaParametriIntegracije.Width + 2, 1, (sirina - this.formaParametriIntegracije.Width) - 26, visina);
            // Gives the parameter window focus after the layout.
            this.formaParametriIntegracije.Activate();
        }

        private void PrikaziProzorOProgramu()
        {
            // ShowDialog keeps the main window blocked until the about window closes; the same
            // OProgramu instance is reused on each call.
            this.textOProgramu.ShowDialog();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlavnaForma));
            this.menuStripMeniGlavneForme = new MenuStrip();
            this.datotekaToolStripMenuItem = new ToolStripMenuItem();
            this.snimiSelektovaniAkcelerogramToolStripMenuItem = new ToolStripMenuItem();
            this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem = new ToolStripMenuItem();
            this.snimiSpektarOdgovoraToolStripMenuItem = new ToolStripMenuItem();
            this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem = new ToolStripMenuItem();
            this.izlazToolStripMenuItem = new ToolStripMenuItem();
            this.prozoriToolStripMenuItem = new ToolStripMenuItem();
            this.podesiStandardniRasporedProzoraToolStripMenuItem = new ToolStripMenuItem();
            this.oProgramuToolStripMenuItem = new ToolStripMenuItem();
            this.opisRadaProgramaToolStripMenuItem = new ToolStripMenuItem();
            this.saveFileDialog1 = new SaveFileDialog();
            this.menuStripMeniGlavneForme.SuspendLayout();
            base.SuspendLayout();
            this.menuStripMeniGlavneForme.BackColor = SystemColors.Control;
            this.menuStripMeniGlavneForme.Font = new Font("Arial", 10f);
            this.menuStripMeniGlavneForme.GripMargin = new Padding(0);
            this.menuStripMeniGlavneForme.Items.AddRange(new ToolStripItem[] { this.datotekaToolStripMenuItem, this.prozoriToolStripMenuItem, this.oProgramuToolStripMenuItem });
            this.menuStripMeniGlavneForme.Location = new Point(0, 0);
            this.menuStripMeniGlavneForme.Name = "menuStripMeniGlavneForme";
            this.menuStripMeniGlavneForme.Padding = new Padding(7, 2, 0, 2);
            this.menuStripMeniGlavneForme.Size = new Size(625, 24);
            this.menuStripMeniGlavneForme.TabIndex = 1;
            this.datotekaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.snimiSelektovaniAkcelerogramToolStripMenuItem, this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem, this.snimiSpektarOdgovoraToolStripMenuItem, this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem, this.izlazToolStripMenuItem });
            this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
            this.datotekaToolStripMenuItem.Size = new Size(77, 20);
            this.datotekaToolStripMenuItem.Text = "&Datoteka";
            this.snimiSelektovaniAkcelerogramToolStripMenuItem.Name = "snimiSelektovaniAkcelerogramToolStripMenuItem";
            this.snimiSelektovaniAkcelerogramToolStripMenuItem.Size = new Size(657, 22);
            this.snimiSelektovaniAkcelerogramToolStripMenuItem.Text = "Snimi selektovani akcelerogram na formi Parametri za numericku integraciju";
            this.snimiSelektovaniAkcelerogramToolStripMenuItem.Click += new EventHandler(this.snimiSelektovaniAkcelerogramToolStripMenuItem_Click);
            this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem.Name = "snimiSveAkcelerogrameKaoGrupuToolStripMenuItem";
            this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem.Size = new Size(657, 22);
            this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem.Text = "Snimi sve akcelerograme kao grupu";
            this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem.Click += new EventHandler(this.snimiSveAkcelerogrameKaoGrupuToolStripMenuItem_Click);
            this.snimiSpektarOdgovoraToolStripMenuItem.Name = "snimiSpektarOdgovoraToolStripMenuItem";
            this.snimiSpektarOdgovoraToolStripMenuItem.Size = new Size(657, 22);
            this.snimiSpektarOdgovoraToolStripMenuItem.Text = "Snimi spektar odgovora";
            this.snimiSpektarOdgovoraToolStripMenuItem.Click += new EventHandler(this.snimiSpektarOdgovoraToolStripMenuItem_Click);
            this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem.Name = "snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem";
            this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem.Size = new Size(657, 22);
            this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem.Text = "Snimi spektar odgovora za selektovani akcelerogram na formi Textualni rezultati proracuna";
            this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem.Click += new EventHandler(this.snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem_Click);
            this.izlazToolStripMenuItem.Name = "izlazToolStripMenuItem";
            this.izlazToolStripMenuItem.Size = new Size(657, 22);
            this.izlazToolStripMenuItem.Text = "Izlaz";
            this.izlazToolStripMenuItem.Click += new EventHandler(this.izlazToolStripMenuItem_Click);
            this.prozoriToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.podesiStandardniRasporedProzoraToolStripMenuItem });
            this.prozoriToolStripMenuItem.Name = "prozoriToolStripMenuItem";
            this.prozoriToolStripMenuItem.Size = new Size(64, 20);
            this.prozoriToolStripMenuItem.Text = "&Prozori";
            this.podesiStandardniRasporedProzoraToolStripMenuItem.Name = "podesiStandardniRasporedProzoraToolStripMenuItem";
            this.podesiStandardniRasporedProzoraToolStripMenuItem.Size = new Size(314, 22);
            this.podesiStandardniRasporedProzoraToolStripMenuItem.Text = "Podesi standardni raspored prozora";
            this.podesiStandardniRasporedProzoraToolStripMenuItem.Click += new EventHandler(this.podesiStandardniRasporedProzoraToolStripMenuItem_Click);
            this.oProgramuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.opisRadaProgramaToolStripMenuItem });
            this.oProgramuToolStripMenuItem.Name = "oProgramuToolStripMenuItem";
            this.oProgramuToolStripMenuItem.Size = new Size(96, 20);
            this.oProgramuToolStripMenuItem.Text = "&O programu";
            this.opisRadaProgramaToolStripMenuItem.Name = "opisRadaProgramaToolStripMenuItem";
            this.opisRadaProgramaToolStripMenuItem.Size = new Size(214, 22);
            this.opisRadaProgramaToolStripMenuItem.Text = "Opis rada programa";
            this.opisRadaProgramaToolStripMenuItem.Click += new EventHandler(this.opisRadaProgramaToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(625, 338);
            base.Controls.Add(this.menuStripMeniGlavneForme);
            base.Font = new Font("Arial", 10f);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.IsMdiContainer = true;
            base.MainMenuStrip = this.menuStripMeniGlavneForme;
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "GlavnaForma";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Proracun spektra odgovora";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.GlavnaForma_Load);
            base.Shown += new EventHandler(this.GlavnaForma_Shown);
            base.FormClosing += new FormClosingEventHandler(this.GlavnaForma_FormClosing);
            base.Resize += new EventHandler(this.GlavnaForma_Resize);
            this.menuStripMeniGlavneForme.ResumeLayout(false);
            this.menuStripMeniGlavneForme.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void GlavnaForma_Resize(object sender, EventArgs e)
        {
            // Under Mono, auto-scaling raises Resize inside InitializeComponent, before the child
            // windows exist; the layout waits for them.
            if (this.formaParametriIntegracije != null) this.PodesiProzore();
        }

        private void podesiStandardniRasporedProzoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PodesiProzore();
        }

        private void GlavnaForma_Shown(object sender, EventArgs e)
        {
            // Lays the windows out again once the form is on screen, using its size at that
            // moment.
            this.PodesiProzore();
        }

        private void opisRadaProgramaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrikaziProzorOProgramu();
        }

        private void izlazToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After exit is confirmed, the menu item exits without asking again.
            if (this.izlaz == "DA")
            {
                Application.Exit();
            }
            else if (MessageBox.Show("Da li zelite da izadjete iz programa?", "Izlazak iz programa!!!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Same sequence as in IzlazIzPrograma: Application.Exit raises FormClosing, which
                // sees "DA" and lets the close go on. Answering No here needs no cancel, since no
                // close is under way.
                this.formaParametriIntegracije.PrekiniProracun();
                this.izlaz = "DA";
                Application.Exit();
            }
        }

        private void snimiSelektovaniAkcelerogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Snimi(0);
        }

        private void snimiSveAkcelerogrameKaoGrupuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Snimi(1);
        }

        private void snimiSpektarOdgovoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Snimi(2);
        }

        private void snimiSpektarOdgovoraZaSelektovaniAkcelerogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Snimi(3);
        }

        /// <summary>
        /// Asks for the file, then writes it; cancel writes nothing.
        /// </summary>
        private void Snimi(int izbor)
        {
            // With no records loaded the dialog is not shown and no file is created.
            if (ParametriNumerickeIntegracije.nizZapisa.Count == 0)
            {
                MessageBox.Show("Nema ucitanih akcelerograma za snimanje.", "Snimanje");
            }
            else if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.SnimiUDatoteku(izbor, this.saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// 0: the record selected on the parameters window, 1: all records as a group, 2: the
        /// tables of all records, 3: the table of the record chosen on the textual window.
        /// </summary>
        internal void SnimiUDatoteku(int izbor, string imeDatoteke)
        {
            // Opening the writer creates or overwrites the file; using closes it even if a write
            // throws.
            using (System.IO.StreamWriter pisac = new System.IO.StreamWriter(imeDatoteke))
            {
                for (int indeks = 0; indeks < ParametriNumerickeIntegracije.nizZapisa.Count; indeks++)
                {
                    // Every entry of nizZapisa must be an Akcelerogram, or the cast throws.
                    Akcelerogram zapis = (Akcelerogram) ParametriNumerickeIntegracije.nizZapisa[indeks];
                    // Codes 0 and 1 write the record itself; codes 2 and 3 write its table from
                    // DajTabelu. With code 0 and selected index 2, only the third record is
                    // written; if no index matches, the file is left empty.
                    if (izbor == 1 || (izbor == 0 && indeks == this.formaParametriIntegracije.dajSelektovaniIndex))
                    {
                        zapis.UpisiZapis(pisac);
                    }
                    else if (izbor == 2 || (izbor == 3 && indeks == this.formaTextualniRezultatiProracuna.dajSelektovaniIndex))
                    {
                        pisac.Write(TextualniRezultatiProracuna.DajTabelu(zapis));
                    }
                }
            }
        }

        private void GlavnaForma_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request of the main window, including the one raised by
            // Application.Exit, goes through the confirmation logic.
            this.IzlazIzPrograma(e);
        }

        private void GlavnaForma_Load(object sender, EventArgs e)
        {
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
