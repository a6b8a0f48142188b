/*
 * Provides a dialog with two radio buttons. It writes the chosen kind of period variation as an
 * integer code into tipPromenePerioda of the ParametriNumerickeIntegracije instance passed to the
 * constructor, then closes.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UnosPodatakaUNitIzborTipaPromene : Form
    {
        /// <summary>
        /// buttonPrenesiPodatak_Click writes through this field, so it must be non-null. Only the
        /// parameterized constructor sets it.
        /// </summary>
        public ParametriNumerickeIntegracije tempParametri;
        private Button buttonPrenesiPodatak;
        private RadioButton radioButtonTipPromeneM;
        private RadioButton radioButtonTipPromeneK;
        private System.ComponentModel.Container components;

        public UnosPodatakaUNitIzborTipaPromene(ParametriNumerickeIntegracije temp)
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

        public UnosPodatakaUNitIzborTipaPromene()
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
            this.buttonPrenesiPodatak = new Button();
            this.radioButtonTipPromeneM = new RadioButton();
            this.radioButtonTipPromeneK = new RadioButton();
            base.SuspendLayout();
            this.buttonPrenesiPodatak.Location = new Point(189, 41);
            this.buttonPrenesiPodatak.Name = "buttonPrenesiPodatak";
            this.buttonPrenesiPodatak.Size = new Size(108, 23);
            this.buttonPrenesiPodatak.TabIndex = 2;
            this.buttonPrenesiPodatak.Text = "Prenesi podatak";
            this.buttonPrenesiPodatak.UseVisualStyleBackColor = true;
            this.buttonPrenesiPodatak.Click += new EventHandler(this.buttonPrenesiPodatak_Click);
            this.radioButtonTipPromeneM.AutoSize = true;
            this.radioButtonTipPromeneM.Checked = true;
            this.radioButtonTipPromeneM.Location = new Point(13, 13);
            this.radioButtonTipPromeneM.Name = "radioButtonTipPromeneM";
            this.radioButtonTipPromeneM.Size = new Size(141, 17);
            this.radioButtonTipPromeneM.TabIndex = 3;
            this.radioButtonTipPromeneM.TabStop = true;
            this.radioButtonTipPromeneM.Text = "K = const  M promenljiva";
            this.radioButtonTipPromeneM.UseVisualStyleBackColor = true;
            this.radioButtonTipPromeneK.AutoSize = true;
            this.radioButtonTipPromeneK.Location = new Point(13, 44);
            this.radioButtonTipPromeneK.Name = "radioButtonTipPromeneK";
            this.radioButtonTipPromeneK.Size = new Size(141, 17);
            this.radioButtonTipPromeneK.TabIndex = 4;
            this.radioButtonTipPromeneK.TabStop = true;
            this.radioButtonTipPromeneK.Text = "K promenljivo  M = const";
            this.radioButtonTipPromeneK.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(309, 76);
            base.ControlBox = false;
            base.Controls.Add(this.radioButtonTipPromeneK);
            base.Controls.Add(this.radioButtonTipPromeneM);
            base.Controls.Add(this.buttonPrenesiPodatak);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "UnosPodatakaUNitIzborTipaPromene";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Izbor tipa promene perioda oscilovanja";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void buttonPrenesiPodatak_Click(object sender, EventArgs e)
        {
            // Code 1 means K constant and M varying, code 2 means K varying and M constant,
            // matching the button texts. Both buttons share the form, so exactly one is checked.
            // The M-variable option starts checked, so confirming without a change writes code 1.
            if (this.radioButtonTipPromeneM.Checked)
            {
                this.tempParametri.tipPromenePerioda = 1;
            }
            else
            {
                this.tempParametri.tipPromenePerioda = 2;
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
