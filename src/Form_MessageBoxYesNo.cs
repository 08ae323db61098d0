/*
 * Asks a yes/no question in the operator's language. The caller passes German and English texts
 * for both message and title, and the constructor picks one pair from Form1.BedienerSprache. The
 * answer comes back through DialogResult; setting it on a form shown with ShowDialog ends the
 * modal loop, so the click handlers need no Close call.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Summary description for Form_MessageBoxYesNo.
    /// </summary>
    public class Form_MessageBoxYesNo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_InfoText;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.Button button_Yes;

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
            this.button_No = new System.Windows.Forms.Button();
            this.button_Yes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_InfoText
            // 
            this.label_InfoText.Location = new System.Drawing.Point(20, 20);
            this.label_InfoText.Name = "label_InfoText";
            this.label_InfoText.Size = new System.Drawing.Size(212, 20);
            this.label_InfoText.Text = "label1";
            // 
            // button_No
            // 
            this.button_No.Location = new System.Drawing.Point(160, 59);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(72, 30);
            this.button_No.TabIndex = 5;
            this.button_No.Text = "Nein";
            this.button_No.Click += new System.EventHandler(this.button_No_Click);
            // 
            // button_Yes
            // 
            this.button_Yes.Location = new System.Drawing.Point(4, 59);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(72, 30);
            this.button_Yes.TabIndex = 3;
            this.button_Yes.Text = "Ja";
            this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
            // 
            // Form_MessageBoxYesNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(235, 92);
            this.ControlBox = false;
            this.Controls.Add(this.label_InfoText);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.button_Yes);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MessageBoxYesNo";
            this.Text = "Form_MessageBoxYesNo";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_MessageBoxYesNo(string DEInfoText, string DEHeadline ,string ENInfoText, string ENHeadline)
        {
            InitializeComponent();
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;

            // Any language other than DEUTSCH falls through to the English texts, including the
            // Yes/No button captions. The German captions come from the designer.
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    Text = DEHeadline;
                    label_InfoText.Text = DEInfoText;
                   break;
                case Form1.SprachenType.ENGLISCH:
                default :
                    Text = ENHeadline;
                    label_InfoText.Text = ENInfoText;
                    button_Yes.Text = "Yes";
                    button_No.Text = "No"; 
                    break;
            }
        }


        private void button_Yes_Click(object sender, EventArgs e)
        {
            // This value is what ShowDialog returns to the caller. A form opened with Show instead
            // of ShowDialog would stay open after this assignment.
            DialogResult = DialogResult.Yes;
        }

        private void button_No_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
