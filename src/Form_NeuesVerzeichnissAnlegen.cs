/*
 * Creates a subdirectory, named by the user's input, under the path given to the constructor. When
 * OK is clicked, the stored path and the typed name are joined with a backslash. An access or I/O
 * error is reported in a message box. The dialog closes in every case, so the caller cannot tell
 * the outcome from the form.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Legt im übergebenen Verzeichnis ein neues Verzeichnis mit dem eingegebenen Namen an.
    /// </summary>
    public class Form_NeuesVerzeichnissAnlegen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Verzeichnisname;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Abbrechen;

        /// <summary>
        /// Parent directory from the constructor. It is set once and read only by the OK handler.
        /// </summary>
        private string Verzeichnis;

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
            this.textBox_Verzeichnisname = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Verzeichnisname
            // 
            this.textBox_Verzeichnisname.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBox_Verzeichnisname.Location = new System.Drawing.Point(3, 4);
            this.textBox_Verzeichnisname.Name = "textBox_Verzeichnisname";
            this.textBox_Verzeichnisname.Size = new System.Drawing.Size(229, 19);
            this.textBox_Verzeichnisname.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(4, 59);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(72, 30);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Abbrechen
            // 
            this.button_Abbrechen.Location = new System.Drawing.Point(160, 59);
            this.button_Abbrechen.Name = "button_Abbrechen";
            this.button_Abbrechen.Size = new System.Drawing.Size(72, 30);
            this.button_Abbrechen.TabIndex = 2;
            this.button_Abbrechen.Text = "Abbrechen";
            this.button_Abbrechen.Click += new System.EventHandler(this.button_Abbrechen_Click);
            // 
            // Form_NeuesVerzeichnissAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(235, 92);
            this.Controls.Add(this.button_Abbrechen);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_Verzeichnisname);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_NeuesVerzeichnissAnlegen";
            this.Text = "neues Verzeichnis anlegen";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_NeuesVerzeichnissAnlegen(string Verzeichnis)
        {
            InitializeComponent();
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    break;
                // English changes the title and the cancel button; "OK" stays as it is.
                case Form1.SprachenType.ENGLISCH:
                    Text = "new folder";
                    button_Abbrechen.Text = "Cancel";
                    break;
            }
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            this.Verzeichnis = Verzeichnis;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                System.IO.Directory.CreateDirectory(Verzeichnis + '\\' + textBox_Verzeichnisname.Text);
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                // Only UnauthorizedAccessException and IOException are caught here. Any other
                // exception from CreateDirectory leaves the click handler.
                MessageBox.Show(ex.Message, "USB-Stick ???");
            }
            // Runs after success and after a reported error alike.
            Close();
        }

        private void button_Abbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
