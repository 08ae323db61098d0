/*
 * Shows a small, always-on-top dialog for one numeric error code from a command exchange, worded
 * for Form1.BedienerSprache and placed by the screen size held in Form1. The caller reads the
 * choice from DialogResult, which is OK or Abort depending on the button pressed before the dialog
 * closes. The control box is hidden, so the title bar offers no close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_AusgabeKommunikationsfehler.
	/// </summary>
	public class Form_AusgabeKommunikationsfehler : System.Windows.Forms.Form
	{

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Abbrechen;
        private System.Windows.Forms.Label label_Fehlertext;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// InitializeComponent -- Required method for Win32 Forms Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Abbrechen = new System.Windows.Forms.Button();
            this.label_Fehlertext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(3, 52);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(72, 20);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Location = new System.Drawing.Point(170, 52);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(72, 20);
            this.button_Abbrechen.TabIndex = 1;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // label_Fehlertext
            // 
            this.label_Fehlertext.Location = new System.Drawing.Point(3, 14);
            this.label_Fehlertext.Name = "label_Fehlertext";
            this.label_Fehlertext.Size = new System.Drawing.Size(239, 20);
            this.label_Fehlertext.Text = "label1";
            // 
            // Form_AusgabeKommunikationsfehler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(245, 75);
            this.ControlBox = false;
            this.Controls.Add(this.label_Fehlertext);
            this.Controls.Add(this.button_Abbrechen);
            this.Controls.Add(this.button_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_AusgabeKommunikationsfehler";
            this.Text = "Kommunikationsfehler";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion



		public Form_AusgabeKommunikationsfehler(int lFehlerNummer)
		{

            InitializeComponent();
            // Centers vertically. With a screen height of 320 and a form height of 100, Top = (320
            // - 100) / 2 = 110. Left is found the same way from the widths.
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;

            // Code 21 gets its own text in both languages, and every other code is shown as a
            // number. The German case keeps the designer's title and button texts, while the
            // English case replaces them. Only DEUTSCH and ENGLISCH set the label text.
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    if (lFehlerNummer == 21)
                        label_Fehlertext.Text = "Zugriff eingschränkt";
                    else
                    label_Fehlertext.Text = "Kommandofehler = " + lFehlerNummer.ToString();
                    break;
                case Form1.SprachenType.ENGLISCH:
                    Text = "Communication error";
                    button_Abbrechen.Text = "Abort";
                    if (lFehlerNummer == 21)
                    label_Fehlertext.Text = "Acces restricted";
                    else
                    label_Fehlertext.Text = "command error = " + lFehlerNummer.ToString();

                    break;
            }

        }


        private void button_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }
    }
}
