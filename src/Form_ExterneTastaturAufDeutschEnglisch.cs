/*
 * Lets the operator switch an external keyboard between German and English layouts by running one
 * of two programs from the \Windows folder. Each switch button starts its program, blocks until
 * that process exits, releases the process object and then closes the form. The close button just
 * closes. Texts come from the designer in German and are replaced with English ones when
 * Form1.BedienerSprache is ENGLISCH.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_..
	/// </summary>
	public class Form_ExterneTastaturAufDeutschEnglisch : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Deutsch;
        private System.Windows.Forms.Button button_Schliessen;
        private System.Windows.Forms.Button button_Englisch;
        public Form_ExterneTastaturAufDeutschEnglisch()
		{
            InitializeComponent();
            // Centers the form on the screen size held in Form1: (screen height - form height) / 2
            // gives Top, and Left is found likewise from the widths.
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            // The DEUTSCH case leaves the designer texts unchanged.
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    break;
                case Form1.SprachenType.ENGLISCH:
                    Text = "extern keyboard to english / german";
                    button_Deutsch.Text = "--> Keyboard german";
                    button_Englisch.Text = "--> Keyboard english";
                    button_Schliessen.Text = "Close";
                    break;
            }
        }

        private void button_Deutsch_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process deutsch = new System.Diagnostics.Process();
            deutsch.StartInfo.FileName = @"\Windows\KeyboardDeutsch.exe";
            deutsch.Start();
            // WaitForExit runs on the UI thread, so this form does not respond until the keyboard
            // program has ended. Only then is the form closed.
            deutsch.WaitForExit();
            deutsch.Dispose();
            Close();
        }

        private void button_Englisch_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process englisch = new System.Diagnostics.Process();
            englisch.StartInfo.FileName = @"\Windows\KeyboardEnglish.exe";
            englisch.Start();
            // Same sequence as the German button, run with the English program.
            englisch.WaitForExit();
            englisch.Dispose();
            Close();
        }


        private void button_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.button_Deutsch = new System.Windows.Forms.Button();
            this.button_Schliessen = new System.Windows.Forms.Button();
            this.button_Englisch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Deutsch
            // 
            this.button_Deutsch.Location = new System.Drawing.Point(3, 3);
            this.button_Deutsch.Name = "button_Deutsch";
            this.button_Deutsch.Size = new System.Drawing.Size(211, 40);
            this.button_Deutsch.TabIndex = 0;
            this.button_Deutsch.Text = "--> deutsche Tastatur";
            this.button_Deutsch.Click += new System.EventHandler(this.button_Deutsch_Click);
            // 
            // button_Schliessen
            // 
            this.button_Schliessen.Location = new System.Drawing.Point(220, 49);
            this.button_Schliessen.Name = "button_Schliessen";
            this.button_Schliessen.Size = new System.Drawing.Size(80, 40);
            this.button_Schliessen.TabIndex = 1;
            this.button_Schliessen.Text = "Schliessen";
            this.button_Schliessen.Click += new System.EventHandler(this.button_Schliessen_Click);
            // 
            // button_Englisch
            // 
            this.button_Englisch.Location = new System.Drawing.Point(3, 49);
            this.button_Englisch.Name = "button_Englisch";
            this.button_Englisch.Size = new System.Drawing.Size(211, 40);
            this.button_Englisch.TabIndex = 2;
            this.button_Englisch.Text = "--> englische Tastatur";
            this.button_Englisch.Click += new System.EventHandler(this.button_Englisch_Click);
            // 
            // Form_ExterneTastaturAufDeutschEnglisch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(306, 102);
            this.Controls.Add(this.button_Englisch);
            this.Controls.Add(this.button_Schliessen);
            this.Controls.Add(this.button_Deutsch);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ExterneTastaturAufDeutschEnglisch";
            this.Text = "externe Tastatur auf deutsch / englisch";
            this.ResumeLayout(false);

        }
		#endregion



	}
}
