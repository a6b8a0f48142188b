/*
 * A window that plots, for each acceleration record in ParametriNumerickeIntegracije.nizZapisa,
 * one chosen kind of spectrum value against oscillation period. The spectrum kind and the selected
 * record come from the TextualniRezultatiProracuna instance passed to the constructor. Paint and
 * Resize both call CrtajSpektar. It scales both axes to the largest values among the curves it
 * will draw, draws the grid, labels and axes, and then hands each curve to CrtajKrivu. The check
 * box and combo box handlers only change the check state, the label formats or the grid division
 * counts and then call Refresh, so every visible change goes through one full redraw.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace SpektarOdgovora
{
    /// <summary>
    /// Summary description for GrafickiRezultatiProracuna.
    /// </summary>
    public partial class GrafickiRezultatiProracuna : Form
    {
        /// <summary>
        /// Supplies the spectrum index and the selected record index on each redraw. It stays null
        /// under the parameterless constructor, and then CrtajSpektar draws nothing.
        /// </summary>
        public TextualniRezultatiProracuna textualniRezultati;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button buttonZatvaranjeGrafika;
        private CheckBox checkBoxSelektovaniZapis;
        private CheckBox checkBoxMreza;
        private ComboBox comboBoxBrojDecimalaHorizontala;
        private Label label1;
        private ComboBox comboBoxBrojDecimalaVertikala;
        private Label label2;




        private Label label3;
        private ComboBox comboBoxGustinaMrezeVertikala;
        private Label label4;
        private ComboBox comboBoxGustinaMrezeHorizontala;
        private CheckBox checkBoxCeoSpektar;

        /// <summary>
        /// Number format for the spectrum-value labels on the left axis.
        /// </summary>
        string formatHorizontala;
        /// <summary>
        /// Number format for the period labels under the bottom axis.
        /// </summary>
        string formatVertikala;
        /// <summary>
        /// Number of divisions of the value axis, which is how many horizontal grid lines sit above
        /// the bottom one.
        /// </summary>
        int korakZaMrezuHorizontala;
        /// <summary>
        /// Number of divisions of the period axis, which is how many vertical grid lines sit right
        /// of the left one.
        /// </summary>
        int korakZaMrezuVertikala;

        public GrafickiRezultatiProracuna(TextualniRezultatiProracuna temp)
        {
            InitializeComponent();
            this.textualniRezultati = temp;
            // These indices give the same values as the assignments below would through the
            // selection handlers: 0 gives "0.0", horizontal index 2 gives 10 and vertical index 4
            // gives 6. This keeps the combo boxes and the fields in agreement from the start.
            this.comboBoxBrojDecimalaHorizontala.SelectedIndex = 0;
            this.comboBoxBrojDecimalaVertikala.SelectedIndex = 0;
            this.comboBoxGustinaMrezeHorizontala.SelectedIndex = 2;
            this.comboBoxGustinaMrezeVertikala.SelectedIndex = 4;
            this.formatHorizontala = "0.0";
            this.formatVertikala = "0.0";
            this.korakZaMrezuHorizontala=10;
            this.korakZaMrezuVertikala=6;
        }

        /// <summary>
        /// Leaves textualniRezultati null and both grid counts at zero, so any redraw returns
        /// before it divides by them.
        /// </summary>
        public GrafickiRezultatiProracuna()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonZatvaranjeGrafika = new System.Windows.Forms.Button();
            this.checkBoxSelektovaniZapis = new System.Windows.Forms.CheckBox();
            this.checkBoxCeoSpektar = new System.Windows.Forms.CheckBox();
            this.checkBoxMreza = new System.Windows.Forms.CheckBox();
            this.comboBoxBrojDecimalaHorizontala = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxBrojDecimalaVertikala = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxGustinaMrezeVertikala = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxGustinaMrezeHorizontala = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonZatvaranjeGrafika
            // 
            this.buttonZatvaranjeGrafika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZatvaranjeGrafika.BackColor = System.Drawing.SystemColors.Control;
            this.buttonZatvaranjeGrafika.Location = new System.Drawing.Point(425, 325);
            this.buttonZatvaranjeGrafika.Name = "buttonZatvaranjeGrafika";
            this.buttonZatvaranjeGrafika.Size = new System.Drawing.Size(84, 23);
            this.buttonZatvaranjeGrafika.TabIndex = 0;
            this.buttonZatvaranjeGrafika.Text = "Izlaz";
            this.buttonZatvaranjeGrafika.UseVisualStyleBackColor = false;
            this.buttonZatvaranjeGrafika.Click += new System.EventHandler(this.buttonZatvaranjeGrafika_Click);
            // 
            // checkBoxSelektovaniZapis
            // 
            this.checkBoxSelektovaniZapis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSelektovaniZapis.AutoSize = true;
            this.checkBoxSelektovaniZapis.Checked = true;
            this.checkBoxSelektovaniZapis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelektovaniZapis.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxSelektovaniZapis.Location = new System.Drawing.Point(151, 306);
            this.checkBoxSelektovaniZapis.Name = "checkBoxSelektovaniZapis";
            this.checkBoxSelektovaniZapis.Size = new System.Drawing.Size(141, 17);
            this.checkBoxSelektovaniZapis.TabIndex = 1;
            this.checkBoxSelektovaniZapis.Text = "Prikazi selektovani zapis";
            this.checkBoxSelektovaniZapis.UseVisualStyleBackColor = true;
            this.checkBoxSelektovaniZapis.CheckedChanged += new System.EventHandler(this.checkBoxSelektovanizapis_CheckedChanged);
            // 
            // checkBoxCeoSpektar
            // 
            this.checkBoxCeoSpektar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxCeoSpektar.AutoSize = true;
            this.checkBoxCeoSpektar.Checked = true;
            this.checkBoxCeoSpektar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCeoSpektar.ForeColor = System.Drawing.Color.Red;
            this.checkBoxCeoSpektar.Location = new System.Drawing.Point(12, 306);
            this.checkBoxCeoSpektar.Name = "checkBoxCeoSpektar";
            this.checkBoxCeoSpektar.Size = new System.Drawing.Size(116, 17);
            this.checkBoxCeoSpektar.TabIndex = 2;
            this.checkBoxCeoSpektar.Text = "Prikazi ceo spektar";
            this.checkBoxCeoSpektar.UseVisualStyleBackColor = true;
            this.checkBoxCeoSpektar.CheckedChanged += new System.EventHandler(this.checkBoxCeoSpektar_CheckedChanged);
            // 
            // checkBoxMreza
            // 
            this.checkBoxMreza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxMreza.AutoSize = true;
            this.checkBoxMreza.Checked = true;
            this.checkBoxMreza.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMreza.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxMreza.Location = new System.Drawing.Point(313, 307);
            this.checkBoxMreza.Name = "checkBoxMreza";
            this.checkBoxMreza.Size = new System.Drawing.Size(88, 17);
            this.checkBoxMreza.TabIndex = 3;
            this.checkBoxMreza.Text = "Prikazi mrezu";
            this.checkBoxMreza.UseVisualStyleBackColor = true;
            this.checkBoxMreza.CheckedChanged += new System.EventHandler(this.checkBoxMreza_CheckedChanged);
            // 
            // comboBoxBrojDecimalaHorizontala
            // 
            this.comboBoxBrojDecimalaHorizontala.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxBrojDecimalaHorizontala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrojDecimalaHorizontala.FormattingEnabled = true;
            this.comboBoxBrojDecimalaHorizontala.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBoxBrojDecimalaHorizontala.Location = new System.Drawing.Point(104, 326);
            this.comboBoxBrojDecimalaHorizontala.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxBrojDecimalaHorizontala.Name = "comboBoxBrojDecimalaHorizontala";
            this.comboBoxBrojDecimalaHorizontala.Size = new System.Drawing.Size(39, 21);
            this.comboBoxBrojDecimalaHorizontala.TabIndex = 4;
            this.comboBoxBrojDecimalaHorizontala.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrojDecimalaHorizontala_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 329);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "broj decimala   V:";
            // 
            // comboBoxBrojDecimalaVertikala
            // 
            this.comboBoxBrojDecimalaVertikala.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxBrojDecimalaVertikala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBrojDecimalaVertikala.FormattingEnabled = true;
            this.comboBoxBrojDecimalaVertikala.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBoxBrojDecimalaVertikala.Location = new System.Drawing.Point(172, 326);
            this.comboBoxBrojDecimalaVertikala.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxBrojDecimalaVertikala.Name = "comboBoxBrojDecimalaVertikala";
            this.comboBoxBrojDecimalaVertikala.Size = new System.Drawing.Size(39, 21);
            this.comboBoxBrojDecimalaVertikala.TabIndex = 6;
            this.comboBoxBrojDecimalaVertikala.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrojDecimalaVertikala_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 330);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "H:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 331);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "H:";
            // 
            // comboBoxGustinaMrezeVertikala
            // 
            this.comboBoxGustinaMrezeVertikala.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxGustinaMrezeVertikala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGustinaMrezeVertikala.FormattingEnabled = true;
            this.comboBoxGustinaMrezeVertikala.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G"});
            this.comboBoxGustinaMrezeVertikala.Location = new System.Drawing.Point(374, 327);
            this.comboBoxGustinaMrezeVertikala.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxGustinaMrezeVertikala.Name = "comboBoxGustinaMrezeVertikala";
            this.comboBoxGustinaMrezeVertikala.Size = new System.Drawing.Size(39, 21);
            this.comboBoxGustinaMrezeVertikala.TabIndex = 10;
            this.comboBoxGustinaMrezeVertikala.SelectedIndexChanged += new System.EventHandler(this.comboBoxGustinaMrezeVertikala_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 330);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "gustina mreze  V:";
            // 
            // comboBoxGustinaMrezeHorizontala
            // 
            this.comboBoxGustinaMrezeHorizontala.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxGustinaMrezeHorizontala.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGustinaMrezeHorizontala.FormattingEnabled = true;
            this.comboBoxGustinaMrezeHorizontala.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
            this.comboBoxGustinaMrezeHorizontala.Location = new System.Drawing.Point(305, 328);
            this.comboBoxGustinaMrezeHorizontala.Margin = new System.Windows.Forms.Padding(0);
            this.comboBoxGustinaMrezeHorizontala.Name = "comboBoxGustinaMrezeHorizontala";
            this.comboBoxGustinaMrezeHorizontala.Size = new System.Drawing.Size(39, 21);
            this.comboBoxGustinaMrezeHorizontala.TabIndex = 8;
            this.comboBoxGustinaMrezeHorizontala.SelectedIndexChanged += new System.EventHandler(this.comboBoxGustinaMrezeHorizontala_SelectedIndexChanged);
            // 
            // GrafickiRezultatiProracuna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(512, 355);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxGustinaMrezeVertikala);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxGustinaMrezeHorizontala);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxBrojDecimalaVertikala);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxBrojDecimalaHorizontala);
            this.Controls.Add(this.checkBoxMreza);
            this.Controls.Add(this.checkBoxCeoSpektar);
            this.Controls.Add(this.checkBoxSelektovaniZapis);
            this.Controls.Add(this.buttonZatvaranjeGrafika);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimumSize = new System.Drawing.Size(513, 238);
            this.Name = "GrafickiRezultatiProracuna";
            this.Text = "Graficki rezultati proracuna";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GrafickiRezultatiProracuna_Paint);
            this.Resize += new System.EventHandler(this.GrafickiRezultatiProracuna_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion




     


        #region Iscrtavanje spektara

        /// <summary>
        /// Draws through CreateGraphics inside CrtajSpektar, not through e.Graphics, so the same
        /// routine also serves the Resize handler.
        /// </summary>
        private void GrafickiRezultatiProracuna_Paint(object sender, PaintEventArgs e)
        {
            this.CrtajSpektar();
        }

        /// <summary>
        /// Draws the chosen spectrum above the controls on a white ground: every record in red, the
        /// chosen one in blue, both axes from 0 to the largest value among the curves shown.
        /// </summary>
        public void CrtajSpektar()
        {
            // Under Mono, Resize comes inside InitializeComponent, before the constructor has set
            // textualniRezultati and the grid steps.
            if (this.textualniRezultati == null)
            {
                return;
            }
            // Indexes both naziviSpektara for the title and DajVrednostSpektra for the curve
            // values.
            int spektar = this.textualniRezultati.dajIzabraniSpektar;
            // A negative value means no record is selected, and then no blue curve is drawn.
            int izabrani = this.textualniRezultati.dajSelektovaniIndex;
            double maxT = 0.0;
            double maxS = 0.0;
            // Only curves that will actually be drawn count toward the maxima. These are all
            // records when the whole-spectrum box is checked, otherwise only the selected one when
            // its box is checked.
            for (int r = 0; r < ParametriNumerickeIntegracije.nizZapisa.Count; r++)
            {
                Akcelerogram zapis = (Akcelerogram) ParametriNumerickeIntegracije.nizZapisa[r];
                if (this.checkBoxCeoSpektar.Checked || (this.checkBoxSelektovaniZapis.Checked && r == izabrani))
                {
                    for (int i = 0; i < zapis.DajBrojPeriodOscilovanja(); i++)
                    {
                        maxT = Math.Max(maxT, zapis.DajPeriodOscilovanja(i));
                        maxS = Math.Max(maxS, TextualniRezultatiProracuna.DajVrednostSpektra(zapis, spektar, i));
                    }
                }
            }
            // With no results the axes run from 0 to 1.
            maxT = maxT > 0.0 ? maxT : 1.0;
            maxS = maxS > 0.0 ? maxS : 1.0;
            // The plot area leaves 70 px on the left for value labels and 25 px on top for the
            // title, and ends 60 px above the check boxes anchored at the bottom. For example, at
            // 512×355 with check box top 306 it is (70, 25, 412, 246), with its bottom at 271.
            Rectangle polje = new Rectangle(70, 25, this.ClientSize.Width - 100, this.checkBoxCeoSpektar.Top - 60);
            using (Graphics g = this.CreateGraphics())
            {
                // Clearing happens before the size check, so a window too small to plot shows
                // blank rather than a stale picture.
                g.Clear(Color.White);
                if (polje.Width <= 0 || polje.Height <= 0)
                {
                    return;
                }
                for (int k = 0; k <= this.korakZaMrezuHorizontala; k++)
                {
                    // Step k=0 lies on the bottom edge and the last step on the top edge. The
                    // float divisor keeps the integer product from being truncated. For example,
                    // height 246 with 10 divisions and k=3 gives y = 271 − 73.8 = 197.2, labelled
                    // 0.3·maxS.
                    float y = polje.Bottom - polje.Height * k / (float) this.korakZaMrezuHorizontala;
                    if (this.checkBoxMreza.Checked)
                    {
                        g.DrawLine(Pens.LightGray, polje.Left, y, polje.Right, y);
                    }
                    // The label is shifted up 7 px to sit roughly centred on its grid line.
                    g.DrawString((maxS * k / this.korakZaMrezuHorizontala).ToString(this.formatHorizontala), this.Font, Brushes.Black, 2, y - 7);
                }
                for (int k = 0; k <= this.korakZaMrezuVertikala; k++)
                {
                    // Step k=0 lies on the left edge and the last step on the right edge. For
                    // example, width 412 with 6 divisions and k=2 gives x = 70 + 137.33 = 207.33,
                    // labelled maxT·2/6.
                    float x = polje.Left + polje.Width * k / (float) this.korakZaMrezuVertikala;
                    if (this.checkBoxMreza.Checked)
                    {
                        g.DrawLine(Pens.LightGray, x, polje.Top, x, polje.Bottom);
                    }
                    g.DrawString((maxT * k / this.korakZaMrezuVertikala).ToString(this.formatVertikala), this.Font, Brushes.Black, x - 10, polje.Bottom + 4);
                }
                g.DrawLine(Pens.Black, polje.Left, polje.Top, polje.Left, polje.Bottom);
                g.DrawLine(Pens.Black, polje.Left, polje.Bottom, polje.Right, polje.Bottom);
                g.DrawString(TextualniRezultatiProracuna.naziviSpektara[spektar], this.Font, Brushes.Black, polje.Left, 5);
                g.DrawString("T [s]", this.Font, Brushes.Black, polje.Right - 30, polje.Bottom + 20);
                // All records are drawn in red first. The selected record follows in blue so that
                // it lies on top of its own red copy.
                if (this.checkBoxCeoSpektar.Checked)
                {
                    foreach (Akcelerogram zapis in ParametriNumerickeIntegracije.nizZapisa)
                    {
                        this.CrtajKrivu(g, Pens.Red, zapis, spektar, polje, maxT, maxS);
                    }
                }
                if (this.checkBoxSelektovaniZapis.Checked && izabrani >= 0)
                {
                    this.CrtajKrivu(g, Pens.Blue, (Akcelerogram) ParametriNumerickeIntegracije.nizZapisa[izabrani], spektar, polje, maxT, maxS);
                }
            }
        }

        /// <summary>
        /// Maps each (period, value) pair with the same maxT and maxS as the axis labels, so a
        /// point equal to either maximum lands on the right or top edge. For example, maxT 4 with
        /// width 412 puts period 1 at x = 70 + 103 = 173.
        /// </summary>
        private void CrtajKrivu(Graphics g, Pen olovka, Akcelerogram zapis, int spektar, Rectangle polje, double maxT, double maxS)
        {
            PointF[] tacke = new PointF[zapis.DajBrojPeriodOscilovanja()];
            for (int i = 0; i < tacke.Length; i++)
            {
                tacke[i] = new PointF((float) (polje.Left + polje.Width * zapis.DajPeriodOscilovanja(i) / maxT),
                                      (float) (polje.Bottom - polje.Height * TextualniRezultatiProracuna.DajVrednostSpektra(zapis, spektar, i) / maxS));
            }
            // A polyline needs at least two points, so a record with fewer periods is left
            // undrawn.
            if (tacke.Length > 1)
            {
                g.DrawLines(olovka, tacke);
            }
        }

        #endregion


        //Eventovi koji se odvijaju prilikom odabira nekog  od kontrola

     

        private void GrafickiRezultatiProracuna_Resize(object sender, EventArgs e)
        {
            // Redraws straight away so that the plot area follows the new client size.
            this.CrtajSpektar();
        }

        private void checkedListBoxZahtevaniZapis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.Refresh();
        }

       

        private void buttonZatvaranjeGrafika_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBoxSelektovanizapis_CheckedChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }
        private void checkBoxCeoSpektar_CheckedChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void checkBoxMreza_CheckedChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void comboBoxBrojDecimalaHorizontala_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index i gives i+1 decimal places. For example, index 1 gives "0.00", so
            // a value of 2.5 shows as "2.50".
            switch (this.comboBoxBrojDecimalaHorizontala.SelectedIndex)
            {
                case 0://cela = 1
                    this.formatHorizontala = "0.0";
                    break;
                case 1://decimale = 2
                    this.formatHorizontala = "0.00";
                    break;
                case 2://decimale = 3
                    this.formatHorizontala = "0.000";
                    break;
                default:
                    this.formatHorizontala = "0.0";
                    break;
            }

            this.Refresh();
        }
        private void comboBoxBrojDecimalaVertikala_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.comboBoxBrojDecimalaVertikala.SelectedIndex)
            {

                case 0://cela = 1
                    this.formatVertikala = "0.0";
                    break;
                case 1://decimale = 2
                    this.formatVertikala = "0.00";
                    break;
                case 2://decimale = 3
                    this.formatVertikala = "0.000";
                    break;
                default:
                    this.formatVertikala = "0.0";
                    break;
            }
            this.Refresh();
        }

        //dodele granularnosti podela mreze
        private void comboBoxGustinaMrezeHorizontala_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 4 of the five entries give 2, 5, 10, 15 or 20 divisions, so later
            // letters make a denser grid on the value axis.
            switch (this.comboBoxGustinaMrezeHorizontala.SelectedIndex)
            {
                case 0:
                    this.korakZaMrezuHorizontala = 2;
                    break;
                case 1:
                    this.korakZaMrezuHorizontala = 5;
                    break;
                case 2:
                    this.korakZaMrezuHorizontala = 10;
                    break;
                case 3:
                    this.korakZaMrezuHorizontala = 15;
                    break;
                case 4:
                    this.korakZaMrezuHorizontala = 20;
                    break;
                case 5:
                    this.korakZaMrezuHorizontala = 25;
                    break;
                default:
                    this.korakZaMrezuHorizontala = 4;
                    break;
            }
            this.Refresh();
        }

        private void comboBoxGustinaMrezeVertikala_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 6 of the seven entries give 20, 15, 10, 8, 6, 4 or 2 divisions, so on
            // the period axis later letters make a coarser grid. The constructor's index 4 gives
            // 6.
            switch (this.comboBoxGustinaMrezeVertikala.SelectedIndex)
            {
                case 0:
                    this.korakZaMrezuVertikala = 20;
                    break;
                case 1:
                    this.korakZaMrezuVertikala = 15;
                    break;
                case 2:
                    this.korakZaMrezuVertikala = 10;
                    break;
                case 3:
                    this.korakZaMrezuVertikala = 8;
                    break;
                case 4:
                    this.korakZaMrezuVertikala = 6;
                    break;
                case 5:
                    this.korakZaMrezuVertikala = 4;
                    break;
                case 6:
                    this.korakZaMrezuVertikala = 2;
                    break;
                default:
                    this.korakZaMrezuVertikala = 4;
                    break;
            }
            this.Refresh();
        }



    }
}
