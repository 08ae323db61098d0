/*
 * Copies part programs from the USB folder into the controller, one chosen program or all listed
 * ones, showing each name while it goes. For each program DisplayUndKopiere asks before
 * overwriting a name the controller already lists, reads the file into the static
 * TcpWithPAC.DateiBuffer and sets DateiBufferAnzahlZeichen, then calls InitiiereSendeProgrammAnPAC
 * and, only if that returned 0, SendeProgrammAnPAC. Cancel in the overwrite question or Abort in
 * the error dialog ends the whole run. The form disposes itself when the loop ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VELLETRO;
using System.IO;

namespace SyraVik
{
	/// <summary>
	/// Kopiert Programme des USB-Sticks (Form1.USBVerzeichnis) in die PAC und zeigt dabei den
	/// Namen des Programms, das gerade kopiert wird.
	/// </summary>
	public class Form_DieProgrammeVonUsbNachPacKopieren : System.Windows.Forms.Form
	{
		const int ALLE_PROGRAMME = -1;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Kopiere;
		private System.Windows.Forms.Label label_Programmname;

		public Form_DieProgrammeVonUsbNachPacKopieren()
		{
			InitializeComponent();
			switch (Form1.BedienerSprache)
			{
				case Form1.SprachenType.ENGLISCH :
					this.label_Kopiere.Text = "copy program";
					break;
			}
			this.Top = (Form1.BildschirmGroesseHeight - this.Height) / 2;
			this.Left = (Form1.BildschirmGroesseWidth - this.Width)  / 2;
		}

		/// <summary>
		/// Index ist die Position in Form1.USBVerzeichnis, ALLE_PROGRAMME kopiert alle gelisteten.
		/// </summary>
		public void DisplayUndKopiere(int Index)
		{
			int Anfang = Index;
			// A single index copies exactly one program, e.g. Index 3 runs i from 3 to 3.
			int Ende = Index + 1;
			int ret;
			string Programmname, Programm;
			DialogResult result;

			if (Index == ALLE_PROGRAMME)
			{
				Anfang = 0;
				// With no programs listed the loop does not run and nothing is sent.
				Ende = Form1.USBVerzeichnisAnzahlProgramme;
			}
			this.Show();

			for (int i = Anfang; i < Ende; i++)
			{
				Programmname = Form1.USBVerzeichnis[i];
				this.label_Programmname.Text = Programmname;
				// The loop holds the UI thread, so the label is repainted here or not until the
				// end.
				this.Refresh();

				// Only the first PACVerzeichnisAnzahlProgramme entries are searched, with an
				// exact, case-sensitive match.
				if (Array.IndexOf(Form1.PACVerzeichnis, Programmname, 0, Form1.PACVerzeichnisAnzahlProgramme) >= 0)
				{
					Form_MessageBoxYesNoCancel ViewMessageBox = new Form_MessageBoxYesNoCancel(Programmname, "überschreiben ?", Programmname, "overwrite ?");
					result = ViewMessageBox.ShowDialog();
					if (result == DialogResult.Cancel)
						break;
					if (result == DialogResult.No)
						continue;
				}

				Programm = File.ReadAllText(Form1.VerzeichnisNameUsbStick + "\\" + Programmname);
				// DateiBuffer must hold at least Programm.Length characters, or CopyTo throws.
				Programm.CopyTo(0, TcpWithPAC.DateiBuffer, 0, Programm.Length);
				TcpWithPAC.DateiBufferAnzahlZeichen = Programm.Length;

				ret = TcpWithPAC.InitiiereSendeProgrammAnPAC(Programmname);
				if (ret == 0)
				{
					ret = TcpWithPAC.SendeProgrammAnPAC();
				}
				if (ret != 0)
				{
					Form_AusgabeKommunikationsfehler ViewFehler = new Form_AusgabeKommunikationsfehler(ret);
					if (ViewFehler.ShowDialog() == DialogResult.Abort)
						break;
				}
			}
			// Dispose, not Close: Mono ignores Close while the modal Programs dialog is the active window.
			this.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Kopiere = new System.Windows.Forms.Label();
			this.label_Programmname = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label_Kopiere
			// 
			this.label_Kopiere.Location = new System.Drawing.Point(20, 15);
			this.label_Kopiere.Name = "label_Kopiere";
			this.label_Kopiere.Size = new System.Drawing.Size(211, 20);
			this.label_Kopiere.Text = "kopiere Programm";
			// 
			// label_Programmname
			// 
			this.label_Programmname.Location = new System.Drawing.Point(20, 45);
			this.label_Programmname.Name = "label_Programmname";
			this.label_Programmname.Size = new System.Drawing.Size(211, 20);
			// 
			// Form_DieProgrammeVonUsbNachPacKopieren
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(235, 80);
			this.ControlBox = false;
			this.Controls.Add(this.label_Programmname);
			this.Controls.Add(this.label_Kopiere);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_DieProgrammeVonUsbNachPacKopieren";
			this.Text = "USB-Stick -> VELLETRO";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
