/*
 * Copies the files of the USB stick directory named in Form1.VerzeichnisNameUsbStick into the
 * directory the tool runs from, after a yes/no confirmation. The constructor relabels the controls
 * for English and centres the window. It checks the directory once: if the directory is missing,
 * the copy button is disabled and the label says so. The copy handler can therefore only run for a
 * directory that existed when the dialog opened. Both buttons close the dialog.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Datenaustausch > Touch-Bedienoberfläche: kopiert die Dateien des USB-Sticks in das
    /// Verzeichnis, aus dem das Tool läuft.
    /// </summary>
    public class Form_KopiereTouchBedienOberflaeche : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_VerzeichnisUsbStick;
        private System.Windows.Forms.Button button_Kopieren;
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
            this.label_VerzeichnisUsbStick = new System.Windows.Forms.Label();
            this.button_Kopieren = new System.Windows.Forms.Button();
            this.button_Schliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_VerzeichnisUsbStick
            // 
            this.label_VerzeichnisUsbStick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label_VerzeichnisUsbStick.Location = new System.Drawing.Point(3, 8);
            this.label_VerzeichnisUsbStick.Name = "label_VerzeichnisUsbStick";
            this.label_VerzeichnisUsbStick.Size = new System.Drawing.Size(308, 16);
            this.label_VerzeichnisUsbStick.Text = "??? ... USB-Stick";
            // 
            // button_Kopieren
            // 
            this.button_Kopieren.Location = new System.Drawing.Point(3, 59);
            this.button_Kopieren.Name = "button_Kopieren";
            this.button_Kopieren.Size = new System.Drawing.Size(80, 30);
            this.button_Kopieren.TabIndex = 0;
            this.button_Kopieren.Text = "kopieren";
            this.button_Kopieren.Click += new System.EventHandler(this.button_Kopieren_Click);
            // 
            // button_Schliessen
            // 
            this.button_Schliessen.Location = new System.Drawing.Point(231, 59);
            this.button_Schliessen.Name = "button_Schliessen";
            this.button_Schliessen.Size = new System.Drawing.Size(80, 30);
            this.button_Schliessen.TabIndex = 1;
            this.button_Schliessen.Text = "Schliessen";
            this.button_Schliessen.Click += new System.EventHandler(this.button_Schliessen_Click);
            // 
            // Form_KopiereTouchBedienOberflaeche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(314, 92);
            this.Controls.Add(this.button_Schliessen);
            this.Controls.Add(this.button_Kopieren);
            this.Controls.Add(this.label_VerzeichnisUsbStick);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_KopiereTouchBedienOberflaeche";
            this.Text = "Touch-Bedienoberfläche kopieren";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_KopiereTouchBedienOberflaeche()
        {
            InitializeComponent();
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    break;
                case Form1.SprachenType.ENGLISCH:
                    Text = "copy touch operating interface";
                    button_Kopieren.Text = "copy";
                    button_Schliessen.Text = "Close";
                    break;
            }
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;

            // The check is made only here, at construction.
            if (System.IO.Directory.Exists(Form1.VerzeichnisNameUsbStick))
            {
                label_VerzeichnisUsbStick.Text = "USB:" + Form1.VerzeichnisNameUsbStick;
            }
            else
            {
                button_Kopieren.Enabled = false;
                // Any language other than German gets the English message.
                switch (Form1.BedienerSprache)
                {
                    case Form1.SprachenType.DEUTSCH:
                        label_VerzeichnisUsbStick.Text = "kein USB-Stick vorhanden !!!";
                        break;
                    case Form1.SprachenType.ENGLISCH:
                    default:
                        label_VerzeichnisUsbStick.Text = "no USB-Stick !!!";
                        break;
                }
            }
        }

        private void button_Kopieren_Click(object sender, EventArgs e)
        {
            Form_MessageBoxYesNo ViewMessageBox = new Form_MessageBoxYesNo("Touch-Bedienoberfläche kopieren ?", "Tool", "copy touch operating interface ?", "Tool");
            if (ViewMessageBox.ShowDialog() == DialogResult.Yes)
            {
                // Only the files directly in the stick directory are taken; subdirectories and
                // their contents are not copied.
                foreach (string Datei in System.IO.Directory.GetFiles(Form1.VerzeichnisNameUsbStick))
                {
                    // The last argument, true, lets a file of the same name in the base directory
                    // be overwritten.
                    System.IO.File.Copy(Datei, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.IO.Path.GetFileName(Datei)), true);
                }
            }
            // Closes whether or not the user confirmed.
            Close();
        }

        private void button_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
