/*
 * Shows four radio buttons for the integration method, with central difference checked at the
 * start. Prenesi podatak stores the chosen method as a number in the static
 * ParametriNumerickeIntegracije.tipNumerickeIntegracije and then closes. Nothing is written unless
 * that button is pressed, so otherwise the previous value stays.
 */
namespace SpektarOdgovora
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that writes the chosen integration method into the static tipNumerickeIntegracije.
    /// </summary>
    public class TipNumerickeIntegracije : Form
    {
        private Button buttonPrenesiPodatak;
        private RadioButton radioButtonKorakPoKorak;
        private RadioButton radioButtonNewmarkKonstantno;
        private RadioButton radioButtonNewmarkLinearno;
        private RadioButton radioButtonDuhamel;
        private System.ComponentModel.Container components;

        /// <summary>
        /// A failure while building the controls disposes the form and rethrows.
        /// </summary>
        public TipNumerickeIntegracije()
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
            this.radioButtonKorakPoKorak = new RadioButton();
            this.radioButtonNewmarkKonstantno = new RadioButton();
            this.radioButtonNewmarkLinearno = new RadioButton();
            this.radioButtonDuhamel = new RadioButton();
            base.SuspendLayout();
            this.buttonPrenesiPodatak.Location = new Point(189, 106);
            this.buttonPrenesiPodatak.Name = "buttonPrenesiPodatak";
            this.buttonPrenesiPodatak.Size = new Size(108, 23);
            this.buttonPrenesiPodatak.TabIndex = 4;
            this.buttonPrenesiPodatak.Text = "Prenesi podatak";
            this.buttonPrenesiPodatak.UseVisualStyleBackColor = true;
            this.buttonPrenesiPodatak.Click += new EventHandler(this.buttonPrenesiPodatak_Click);
            this.radioButtonKorakPoKorak.AutoSize = true;
            this.radioButtonKorakPoKorak.Checked = true;
            this.radioButtonKorakPoKorak.Location = new Point(13, 13);
            this.radioButtonKorakPoKorak.Name = "radioButtonKorakPoKorak";
            this.radioButtonKorakPoKorak.TabIndex = 0;
            this.radioButtonKorakPoKorak.TabStop = true;
            this.radioButtonKorakPoKorak.Text = "Korak po korak (centralne razlike)";
            this.radioButtonKorakPoKorak.UseVisualStyleBackColor = true;
            this.radioButtonNewmarkKonstantno.AutoSize = true;
            this.radioButtonNewmarkKonstantno.Location = new Point(13, 36);
            this.radioButtonNewmarkKonstantno.Name = "radioButtonNewmarkKonstantno";
            this.radioButtonNewmarkKonstantno.TabIndex = 1;
            this.radioButtonNewmarkKonstantno.Text = "Newmark - konstantno ubrzanje";
            this.radioButtonNewmarkKonstantno.UseVisualStyleBackColor = true;
            this.radioButtonNewmarkLinearno.AutoSize = true;
            this.radioButtonNewmarkLinearno.Location = new Point(13, 59);
            this.radioButtonNewmarkLinearno.Name = "radioButtonNewmarkLinearno";
            this.radioButtonNewmarkLinearno.TabIndex = 2;
            this.radioButtonNewmarkLinearno.Text = "Newmark - linearno ubrzanje";
            this.radioButtonNewmarkLinearno.UseVisualStyleBackColor = true;
            this.radioButtonDuhamel.AutoSize = true;
            this.radioButtonDuhamel.Location = new Point(13, 82);
            this.radioButtonDuhamel.Name = "radioButtonDuhamel";
            this.radioButtonDuhamel.TabIndex = 3;
            this.radioButtonDuhamel.Text = "Duhamel";
            this.radioButtonDuhamel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(309, 153);
            base.ControlBox = false;
            base.Controls.Add(this.radioButtonDuhamel);
            base.Controls.Add(this.radioButtonNewmarkLinearno);
            base.Controls.Add(this.radioButtonNewmarkKonstantno);
            base.Controls.Add(this.radioButtonKorakPoKorak);
            base.Controls.Add(this.buttonPrenesiPodatak);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "TipNumerickeIntegracije";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Izbor tipa numericke integracije";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// 0 central difference, 1 Newmark constant, 2 Newmark linear, 3 Duhamel, as Proracun reads it.
        /// </summary>
        private void buttonPrenesiPodatak_Click(object sender, EventArgs e)
        {
            // The radio buttons share one parent, so only one is checked at a time, and the final
            // else therefore stands for Duhamel.
            if (this.radioButtonKorakPoKorak.Checked)
            {
                ParametriNumerickeIntegracije.tipNumerickeIntegracije = 0;
            }
            else if (this.radioButtonNewmarkKonstantno.Checked)
            {
                ParametriNumerickeIntegracije.tipNumerickeIntegracije = 1;
            }
            else if (this.radioButtonNewmarkLinearno.Checked)
            {
                ParametriNumerickeIntegracije.tipNumerickeIntegracije = 2;
            }
            else
            {
                ParametriNumerickeIntegracije.tipNumerickeIntegracije = 3;
            }
            // The value is stored before Close, so code waiting on ShowDialog reads the new method
            // once the call returns.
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
