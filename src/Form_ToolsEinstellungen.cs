/*
 * Shows the USB stick directory held in Form1.VerzeichnisNameUsbStick and lets the user choose
 * another through Form_WechsleVerzeichnis. The choice is written straight back into that shared
 * static field. It therefore applies to the whole program as soon as the picker returns, not when
 * this dialog closes. The label is then refreshed from the field.
 */
using System;
using System.Windows.Forms;

namespace SyraVik
{
    /// <summary>
    /// Einstellungen > Tool: zeigt das Verzeichnis des USB-Sticks und lässt es wechseln.
    /// </summary>
    public class Form_ToolsEinstellungen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_VerzeichnisUsbStick;
        private System.Windows.Forms.Button button_VerzeichnisUsbStickeinstellen;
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
            this.button_VerzeichnisUsbStickeinstellen = new System.Windows.Forms.Button();
            this.button_Schliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_VerzeichnisUsbStick
            // 
            this.label_VerzeichnisUsbStick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label_VerzeichnisUsbStick.Location = new System.Drawing.Point(3, 8);
            this.label_VerzeichnisUsbStick.Name = "label_VerzeichnisUsbStick";
            this.label_VerzeichnisUsbStick.Size = new System.Drawing.Size(262, 16);
            this.label_VerzeichnisUsbStick.Text = "??? ... USB-Stick";
            // 
            // button_VerzeichnisUsbStickeinstellen
            // 
            this.button_VerzeichnisUsbStickeinstellen.Location = new System.Drawing.Point(271, 4);
            this.button_VerzeichnisUsbStickeinstellen.Name = "button_VerzeichnisUsbStickeinstellen";
            this.button_VerzeichnisUsbStickeinstellen.Size = new System.Drawing.Size(40, 24);
            this.button_VerzeichnisUsbStickeinstellen.TabIndex = 0;
            this.button_VerzeichnisUsbStickeinstellen.Text = "...";
            this.button_VerzeichnisUsbStickeinstellen.Click += new System.EventHandler(this.button_VerzeichnisUsbStickeinstellen_Click);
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
            // Form_ToolsEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(314, 92);
            this.Controls.Add(this.button_Schliessen);
            this.Controls.Add(this.button_VerzeichnisUsbStickeinstellen);
            this.Controls.Add(this.label_VerzeichnisUsbStick);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ToolsEinstellungen";
            this.Text = "Einstellungen Tool";
            this.ResumeLayout(false);

        }
        #endregion

        public Form_ToolsEinstellungen()
        {
            InitializeComponent();
            switch (Form1.BedienerSprache)
            {
                case Form1.SprachenType.DEUTSCH:
                    break;
                case Form1.SprachenType.ENGLISCH:
                    Text = "Settings Tool";
                    button_Schliessen.Text = "Close";
                    break;
            }
            Top = (Form1.BildschirmGroesseHeight - Height) / 2;
            Left = (Form1.BildschirmGroesseWidth - Width) / 2;
            // "USB:" has no space here; the main window's status bar shows " USB:" with a leading
            // space, as the tests check.
            label_VerzeichnisUsbStick.Text = "USB:" + Form1.VerzeichnisNameUsbStick;
        }

        private void button_VerzeichnisUsbStickeinstellen_Click(object sender, EventArgs e)
        {
            Form_WechsleVerzeichnis ViewWechsleVerzeichnis = new Form_WechsleVerzeichnis(Form1.VerzeichnisNameUsbStick);
            Form1.VerzeichnisNameUsbStick = ViewWechsleVerzeichnis.Display();
            label_VerzeichnisUsbStick.Text = "USB:" + Form1.VerzeichnisNameUsbStick;
        }

        private void button_Schliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
