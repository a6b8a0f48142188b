namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows.Forms;

    partial class FormaAkcelerogram : Form
    {

        #region Window Form Designer generated code


        public FormaAkcelerogram(ParametriNumerickeIntegracije pozivar, TextualniRezultatiProracuna tempTextProracuna):base()
        {
            //inicijalizuj tempParametriNumerickeIntegracije npr tako sto mu apsolutnu adresu pokazivaca stavis na apsolutnu adresu objekta pozivara
            tempParametriNumerickeIntegracije = pozivar;
            tempTextualniRezultatiProracuna = tempTextProracuna;
            //ovo je potrebno, obavezno se zove
            InitializeComponent();
        }

        public FormaAkcelerogram() : base()
        {
            //ovo je potrebno, obavezno se zove
            InitializeComponent();
        }

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing) {
                    if (components != null) {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;
        private void PrikaziDijalogZaPomoc()
        {
            PomocZaUcitavanjeAkcelerograma formaDijalogZaPomoc1;
            formaDijalogZaPomoc1 = new PomocZaUcitavanjeAkcelerograma();
            formaDijalogZaPomoc1.ShowDialog();
            formaDijalogZaPomoc1.Dispose();
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private Button buttonUcitajDatotekuSaGrupomZapisa;
        private Button buttonPomocZaUcitavanjeAkcelerograma;
        private Label label4;
        private TextBox textBoxVremenskiIntervalZapisa;
        private Label label3;
        private Label label6;
        private Label label7;
        private TextBox textBoxMnozilacZapisa;
        private TextBox textBoxBrojUcitanihAkcelerograma;
        private Button buttonIzlaz;
        private Button buttonUcitajDatotekuSaZapisom;
        private TextBox textBoxZapis;
        private Label label1;
        private Label label2;
        private TextBox textBoxImeZapisa;
        private OpenFileDialog openFileDialog1;
        private Label label5;
        private TextBox textBoxBrojRedovaZapisa;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            buttonIzlaz = new Button();
            buttonIzlaz.Click += new System.EventHandler(buttonIzlaz_Click);
            buttonUcitajDatotekuSaZapisom = new Button();
            buttonUcitajDatotekuSaZapisom.Click += new System.EventHandler(buttonUcitajDatotekuSaZapisom_Click);
            textBoxZapis = new TextBox();
            label1 = new Label();
            label2 = new Label();
            textBoxImeZapisa = new TextBox();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            label5 = new Label();
            textBoxBrojRedovaZapisa = new TextBox();
            buttonUcitajDatotekuSaGrupomZapisa = new Button();
            buttonUcitajDatotekuSaGrupomZapisa.Click += new System.EventHandler(buttonUcitajDatotekuSaGrupomZapisa_Click);
            buttonPomocZaUcitavanjeAkcelerograma = new Button();
            buttonPomocZaUcitavanjeAkcelerograma.Click += new System.EventHandler(buttonPomocZaUcitavanjeAkcelerograma_Click);
            label4 = new Label();
            textBoxVremenskiIntervalZapisa = new TextBox();
            label3 = new Label();
            label6 = new Label();
            textBoxBrojUcitanihAkcelerograma = new TextBox();
            label7 = new Label();
            textBoxMnozilacZapisa = new TextBox();
            this.SuspendLayout();
            //
            //buttonIzlaz
            //
            this.buttonIzlaz.Location = new System.Drawing.Point(317, 295);
            this.buttonIzlaz.Name = "buttonIzlaz";
            this.buttonIzlaz.Size = new System.Drawing.Size(75, 23);
            this.buttonIzlaz.TabIndex = 0;
            this.buttonIzlaz.Text = "Izlaz";
            this.buttonIzlaz.UseVisualStyleBackColor = true;
            //
            //buttonUcitajDatotekuSaZapisom
            //
            this.buttonUcitajDatotekuSaZapisom.Location = new System.Drawing.Point(196, 236);
            this.buttonUcitajDatotekuSaZapisom.Name = "buttonUcitajDatotekuSaZapisom";
            this.buttonUcitajDatotekuSaZapisom.Size = new System.Drawing.Size(196, 23);
            this.buttonUcitajDatotekuSaZapisom.TabIndex = 1;
            this.buttonUcitajDatotekuSaZapisom.Text = "Ucitaj datoteku sa jednim zapisom";
            this.buttonUcitajDatotekuSaZapisom.UseVisualStyleBackColor = true;
            //
            //textBoxZapis
            //
            this.textBoxZapis.BackColor = System.Drawing.Color.White;
            this.textBoxZapis.Location = new System.Drawing.Point(12, 25);
            this.textBoxZapis.Multiline = true;
            this.textBoxZapis.Name = "textBoxZapis";
            this.textBoxZapis.ReadOnly = true;
            this.textBoxZapis.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxZapis.Size = new System.Drawing.Size(175, 293);
            this.textBoxZapis.TabIndex = 3;
            this.textBoxZapis.WordWrap = false;
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Zapis (mora biti jedna kolona)";
            //
            //label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(193, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Ime zapisa:";
            //
            //textBoxImeZapisa
            //
            this.textBoxImeZapisa.Location = new System.Drawing.Point(196, 41);
            this.textBoxImeZapisa.MaxLength = 20;
            this.textBoxImeZapisa.Name = "textBoxImeZapisa";
            this.textBoxImeZapisa.ReadOnly = true;
            this.textBoxImeZapisa.Size = new System.Drawing.Size(196, 20);
            this.textBoxImeZapisa.TabIndex = 6;
            this.textBoxImeZapisa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxImeZapisa.WordWrap = false;
            //
            //openFileDialog1
            //
            this.openFileDialog1.FileName = "openFileDialog1";
            //
            //label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(193, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(205, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Broj redova zapisa sa vrednostima:";
            //
            //textBoxBrojRedovaZapisa
            //
            this.textBoxBrojRedovaZapisa.Location = new System.Drawing.Point(196, 119);
            this.textBoxBrojRedovaZapisa.Name = "textBoxBrojRedovaZapisa";
            this.textBoxBrojRedovaZapisa.ReadOnly = true;
            this.textBoxBrojRedovaZapisa.Size = new System.Drawing.Size(196, 20);
            this.textBoxBrojRedovaZapisa.TabIndex = 11;
            this.textBoxBrojRedovaZapisa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //buttonUcitajDatotekuSaGrupomZapisa
            //
            this.buttonUcitajDatotekuSaGrupomZapisa.Location = new System.Drawing.Point(196, 266);
            this.buttonUcitajDatotekuSaGrupomZapisa.Name = "buttonUcitajDatotekuSaGrupomZapisa";
            this.buttonUcitajDatotekuSaGrupomZapisa.Size = new System.Drawing.Size(196, 23);
            this.buttonUcitajDatotekuSaGrupomZapisa.TabIndex = 12;
            this.buttonUcitajDatotekuSaGrupomZapisa.Text = "Ucitaj datoteku sa grupom zapisa";
            this.buttonUcitajDatotekuSaGrupomZapisa.UseVisualStyleBackColor = true;
            //
            //buttonPomocZaUcitavanjeAkcelerograma
            //
            this.buttonPomocZaUcitavanjeAkcelerograma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPomocZaUcitavanjeAkcelerograma.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonPomocZaUcitavanjeAkcelerograma.Location = new System.Drawing.Point(196, 295);
            this.buttonPomocZaUcitavanjeAkcelerograma.Name = "buttonPomocZaUcitavanjeAkcelerograma";
            this.buttonPomocZaUcitavanjeAkcelerograma.Size = new System.Drawing.Size(75, 23);
            this.buttonPomocZaUcitavanjeAkcelerograma.TabIndex = 13;
            this.buttonPomocZaUcitavanjeAkcelerograma.Text = "Pomoc";
            this.buttonPomocZaUcitavanjeAkcelerograma.UseVisualStyleBackColor = true;
            //
            //label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(398, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "s";
            //
            //textBoxVremenskiIntervalZapisa
            //
            this.textBoxVremenskiIntervalZapisa.Location = new System.Drawing.Point(196, 80);
            this.textBoxVremenskiIntervalZapisa.MaxLength = 10;
            this.textBoxVremenskiIntervalZapisa.Name = "textBoxVremenskiIntervalZapisa";
            this.textBoxVremenskiIntervalZapisa.ReadOnly = true;
            this.textBoxVremenskiIntervalZapisa.Size = new System.Drawing.Size(196, 20);
            this.textBoxVremenskiIntervalZapisa.TabIndex = 8;
            this.textBoxVremenskiIntervalZapisa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(193, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Vremenski interval za zapis:";
            //
            //label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(193, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(169, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Broj ucitanih akcelerograma:";
            //
            //textBoxBrojUcitanihAkcelerograma
            //
            this.textBoxBrojUcitanihAkcelerograma.Location = new System.Drawing.Point(196, 159);
            this.textBoxBrojUcitanihAkcelerograma.Name = "textBoxBrojUcitanihAkcelerograma";
            this.textBoxBrojUcitanihAkcelerograma.ReadOnly = true;
            this.textBoxBrojUcitanihAkcelerograma.Size = new System.Drawing.Size(196, 20);
            this.textBoxBrojUcitanihAkcelerograma.TabIndex = 15;
            this.textBoxBrojUcitanihAkcelerograma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            //label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(193, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Mnozilac zapisa: ";
            //
            //textBoxMnozilacZapisa
            //
            this.textBoxMnozilacZapisa.Location = new System.Drawing.Point(196, 198);
            this.textBoxMnozilacZapisa.MaxLength = 6;
            this.textBoxMnozilacZapisa.Name = "textBoxMnozilacZapisa";
            this.textBoxMnozilacZapisa.Size = new System.Drawing.Size(196, 20);
            this.textBoxMnozilacZapisa.TabIndex = 17;
            this.textBoxMnozilacZapisa.Text = "1.0";
            this.textBoxMnozilacZapisa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMnozilacZapisa.WordWrap = false;
            //
            //FormaAkcelerogram
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 329);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxMnozilacZapisa);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxBrojUcitanihAkcelerograma);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonPomocZaUcitavanjeAkcelerograma);
            this.Controls.Add(this.buttonUcitajDatotekuSaGrupomZapisa);
            this.Controls.Add(this.textBoxBrojRedovaZapisa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxVremenskiIntervalZapisa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxImeZapisa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxZapis);
            this.Controls.Add(this.buttonUcitajDatotekuSaZapisom);
            this.Controls.Add(this.buttonIzlaz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormaAkcelerogram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ucitavanje akcelerograma";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
        
        private void buttonIzlaz_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void buttonUcitajDatotekuSaZapisom_Click(object sender, System.EventArgs e)
        {
            UcitajDatotekuSaJednimZapisom();
        }
        private void buttonUcitajDatotekuSaGrupomZapisa_Click(object sender, System.EventArgs e)
        {
            UcitajDatotekuSaGrupomZapisa();
        }
        private void buttonPomocZaUcitavanjeAkcelerograma_Click(object sender, System.EventArgs e)
        {
            PrikaziDijalogZaPomoc();
        }
    }

}
