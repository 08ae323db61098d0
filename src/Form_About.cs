/*
 * Shows the tool's version in a small dialog with one close button. The constructor builds the
 * designer controls first, then relabels them for English. It then centres the window on the
 * screen size held in Form1 and fills in the version, so these values replace the designer
 * placeholders.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Hilfe > Info: zeigt die Version des Tools.
    /// </summary>
    public class Form_About : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Button button_Schliessen;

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
            this.label_Version = new System.Windows.Forms.Label();
            this.button_Schliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Version
            // 
            this.label_Version.Location = new System.Drawing.Point(20, 20);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(212, 20);
            this.label_Version.Text = "label1";
            // 
            // button_Schliessen
            // 
            this.button_Schliessen.Location = new System.Drawing.Point(152, 59);
            this.button_Schliessen.Name = "button_Schliessen";
            this.button_Schliessen.Size = new System.Drawing.Size(80, 30);
            this.button_Schliessen.TabIndex = 0;
            this.button_Schliessen.Text = "Schliessen";
            this.button_Schliessen.Click += new System.EventHandler(this.button_Schliessen_Click);
            // 
            // Form_About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(235, 92);
            this.Controls.Add(this.button_Schliessen);
            this.Controls.Add(this.label_Version);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.Text = "Info";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_About()
        {
            InitializeComponent();
            // The designer texts are German already, so German needs no change. Any other language
            // value also keeps them.
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    break;
                case Form1.SprachenType.ENGLISCH:
                    button_Schliessen.Text = "Close";
                    break;
            }
            // Uses the designer height. For example, a screen height of 480 and a form height of
            // 120 give Top = 180.
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            // With Form1.Version 6.23 this reads "Tool V6.23", the text the tests expect.
            label_Version.Text = "Tool V" + Form1.Version;
        }

        private void button_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
