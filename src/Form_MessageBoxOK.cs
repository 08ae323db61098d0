/*
 * Shows a one-line message with an OK button. The caller passes the headline and text in both
 * German and English, and Form1.BedienerSprache picks one pair; any language other than German
 * falls back to English. Clicking OK sets DialogResult, which ends a ShowDialog call and hands OK
 * back to the caller.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Meldung mit einem OK-Knopf; beide Sprachen werden übergeben, Form1.BedienerSprache wählt.
    /// </summary>
    public class Form_MessageBoxOK : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_InfoText;
        private System.Windows.Forms.Button button_OK;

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
        ///  InitializeComponent -- Required method for Win32 Forms Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.label_InfoText = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_InfoText
            // 
            this.label_InfoText.Location = new System.Drawing.Point(20, 20);
            this.label_InfoText.Name = "label_InfoText";
            this.label_InfoText.Size = new System.Drawing.Size(212, 20);
            this.label_InfoText.Text = "label1";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(82, 59);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(72, 30);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // Form_MessageBoxOK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(235, 92);
            this.ControlBox = false;
            this.Controls.Add(this.label_InfoText);
            this.Controls.Add(this.button_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MessageBoxOK";
            this.Text = "Form_MessageBoxOK";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_MessageBoxOK(string DEInfoText, string DEHeadline, string ENInfoText, string ENHeadline)
        {
            InitializeComponent();
            // The size comes from the designer, so centring before the texts are set gives the
            // same position.
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;

            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    Text = DEHeadline;
                    label_InfoText.Text = DEInfoText;
                    break;
                case Form1.SprachenType.ENGLISCH:
                default:
                    Text = ENHeadline;
                    label_InfoText.Text = ENInfoText;
                    break;
            }
        }


        private void button_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog and returns OK. The form shows no control
            // box, so this button is the visible way to close it.
            DialogResult = DialogResult.OK;
        }
    }
}
