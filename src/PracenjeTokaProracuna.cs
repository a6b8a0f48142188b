/*
 * Shows a small always-on-top tool window with one read-only value while a calculation runs. The
 * tracking type passed to the constructor picks the window title and a fixed screen rectangle,
 * which PodesiPozicijuIVelicinu applies. Every load, show, activate, deactivate, click, move and
 * location event calls that method again, so the window keeps going back to its assigned spot.
 * Callers push text through the UpisiTrenutnuVrednost setter.
 */
using System;

using System.ComponentModel;
using System.Drawing;

namespace SpektarOdgovora
{
  public class PracenjeTokaProracuna : System.Windows.Forms.Form
  {
    private System.Windows.Forms.TextBox textBoxVrednost;
    public TextualniRezultatiProracuna tempTextRezultati;
    public int tipPracenja;

    private System.ComponentModel.Container components = null;

    public PracenjeTokaProracuna(TextualniRezultatiProracuna tempText, int tempTipPracenja)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Assigned before the positioning call, which reads it to choose the title and bounds.
      tipPracenja = tempTipPracenja;
      PodesiPozicijuIVelicinu();

      tempTextRezultati = tempText;
    }

    /// <summary>
    /// Leaves tipPracenja at 0, so no branch in PodesiPozicijuIVelicinu matches and the designer's
    /// size stays.
    /// </summary>
    public PracenjeTokaProracuna()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    public string UpisiTrenutnuVrednost
    {
      set
      {
        textBoxVrednost.Text = value;
        // Refresh repaints the box at once instead of waiting for the message loop, so the new
        // value shows even while the caller keeps working.
        textBoxVrednost.Refresh();
      }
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

    private void PodesiPozicijuIVelicinu()
    {
      // Types 1, 2 and 3 stack 200 by 65 windows at x 10 and y 100, 200 and 300. Any other value
      // changes nothing.
      if (tipPracenja == 1)
      {
        Text = "TRENUTNI PERIOD OSCILOVANJA";
        SetBounds(10, 100, 200, 65);
      }
      if (tipPracenja == 2)
      {
        Text = "TRENUTNI ZAPIS";
        SetBounds(10, 200, 200, 65);
      }
      if (tipPracenja == 3)
      {
        Text = "RED U TRENUTNOM ZAPISU";
        SetBounds(10, 300, 200, 65);
      }
    }

    private void InitializeComponent()
    {
      this.textBoxVrednost = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // textBoxVrednost
      // 
      this.textBoxVrednost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxVrednost.BackColor = System.Drawing.SystemColors.Control;
      this.textBoxVrednost.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBoxVrednost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      this.textBoxVrednost.ForeColor = System.Drawing.Color.Black;
      this.textBoxVrednost.Location = new System.Drawing.Point(9, 9);
      this.textBoxVrednost.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxVrednost.Name = "textBoxVrednost";
      this.textBoxVrednost.ReadOnly = true;
      this.textBoxVrednost.Size = new System.Drawing.Size(180, 19);
      this.textBoxVrednost.TabIndex = 0;
      this.textBoxVrednost.TabStop = false;
      this.textBoxVrednost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBoxVrednost.UseWaitCursor = true;
      this.textBoxVrednost.WordWrap = false;
      // 
      // PracenjeTokaProracuna
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(198, 63);
      this.ControlBox = false;
      this.Controls.Add(this.textBoxVrednost);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      this.ForeColor = System.Drawing.Color.Red;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "PracenjeTokaProracuna";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.TopMost = true;
      this.Deactivate += new System.EventHandler(this.PracenjeTokaProracuna_Deactivate);
      this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PracenjeTokaProracuna_MouseDoubleClick);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PracenjeTokaProracuna_MouseClick);
      this.Shown += new System.EventHandler(this.PracenjeTokaProracuna_Shown);
      this.DoubleClick += new System.EventHandler(this.PracenjeTokaProracuna_DoubleClick);
      this.Activated += new System.EventHandler(this.PracenjeTokaProracuna_Activated);
      this.Click += new System.EventHandler(this.PracenjeTokaProracuna_Click);
      this.Move += new System.EventHandler(this.PracenjeTokaProracuna_Move);
      this.LocationChanged += new System.EventHandler(this.PracenjeTokaProracuna_LocationChanged);
      this.Load += new System.EventHandler(this.PracenjeTokaProracuna_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private void PracenjeTokaProracuna_Shown(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_Load(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_Activated(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_Click(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_Deactivate(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_DoubleClick(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_LocationChanged(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    private void PracenjeTokaProracuna_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }

    /// <summary>
    /// Moving or dragging the window runs this, which sets the bounds back to the fixed rectangle.
    /// </summary>
    private void PracenjeTokaProracuna_Move(object sender, System.EventArgs e)
    {
      PodesiPozicijuIVelicinu();
    }
  }
}
