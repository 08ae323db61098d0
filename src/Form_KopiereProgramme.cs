/*
 * Lets the operator exchange programs between the controller, reached through VELLETRO.TcpWithPAC,
 * and a directory on a USB stick, and delete programs on the controller. The constructor
 * translates and lays out the form, then sets the type filter in the combo box, whose
 * SelectedIndexChanged handler refills both lists. The controller list is parsed from a
 * comma-and-semicolon text and the USB list from the directory's files. Each list is sorted into a
 * shared Form1 array with a count, so a list box index equals the array index that the copy
 * dialogs and the delete receive. After each copy dialog or delete prompt, both lists are
 * refilled, USB first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VELLETRO;
using System.IO; 

namespace SyraVik
{
	/// <summary>
	/// Summary description for Form_KopiereProgramme.
	/// </summary>
	public class Form_KopiereProgramme : System.Windows.Forms.Form
	{
		/// <summary>
		/// Passed to DisplayUndKopiere in place of a list index; a real selection is never
		/// negative.
		/// </summary>
		const int ALLE_PROGRAMME = -1;

		/// <summary>
		/// Set once in the constructor from whether the USB directory exists; UpdateListBoxUsbStick
		/// does nothing while it is false.
		/// </summary>
		private bool USBStickVorhanden; 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel_VerzeichnisUsbStick;
		private System.Windows.Forms.Button button_VerzeichnisUsbStickeinstellen;
		private System.Windows.Forms.Label label_VerzeichnisUsbStick;
		private System.Windows.Forms.Label label_PacProgramme;
		private System.Windows.Forms.ListBox listBox_PacProgramme;

		private System.Windows.Forms.Label label_UsbStick;
		private System.Windows.Forms.Button button_Beenden;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button button_KopiereSelectedVonUsbNachPac;
		private System.Windows.Forms.Button button_KopiereAlleVonPacNachUsb;
		private System.Windows.Forms.ListBox listBox_UsbStick;
		private System.Windows.Forms.Button button_KopiereAlleVonUsbNachPac;
		private System.Windows.Forms.Button button_KopiereSelectedVonPacNachUsb;
		private System.Windows.Forms.ComboBox comboBox_ProgrammTypen;
		private System.Windows.Forms.Button button_Loeschen;

		public Form_KopiereProgramme()
		{
			InitializeComponent();

			// Only English replaces texts; German and any other language keep the German texts set
			// by the designer.
			if (Form1.BedienerSprache == Form1.SprachenType.ENGLISCH)
			{
				this.Text = "Exchange programs";
				this.button_Beenden.Text = "Close";
				this.button_Loeschen.Text = "delete";
			}
			
			// TP35 keeps the designer layout of 318 by 210; the two larger panels get a
			// full-screen layout instead.
			switch (Form1.DisplayType) 
			{
				case Form1.EnumDisplayType.TP70 :
				case Form1.EnumDisplayType.TP105 :
					this.Width = Form1.BildschirmGroesseWidth;
					this.Height = Form1.BildschirmGroesseHeight;
					this.Top = 1;
					this.Left = 1;
					this.StartPosition = FormStartPosition.Manual;

					panel_VerzeichnisUsbStick.Top  = 5;
					panel_VerzeichnisUsbStick.Left = 5;
					panel_VerzeichnisUsbStick.Height = 32;
					panel_VerzeichnisUsbStick.Width =  780;

					button_VerzeichnisUsbStickeinstellen.Height =28;
					button_VerzeichnisUsbStickeinstellen.Width =80;
					button_VerzeichnisUsbStickeinstellen.Top = 2;
					button_VerzeichnisUsbStickeinstellen.Left = 690;

					// Centers the label vertically in the 32-high panel; with the designer height
					// of 16 this gives Top = 8.
					label_VerzeichnisUsbStick.Top = (panel_VerzeichnisUsbStick.Height - label_VerzeichnisUsbStick.Height) / 2;

					label_UsbStick.Left = 5;
                    label_UsbStick.Top = 50;
                    
					listBox_UsbStick.Left = 5;
					listBox_UsbStick.Top = 70;
					// The list ends 150 above the bottom edge, leaving room for the close button
					// placed at Height - 70.
					listBox_UsbStick.Height = Form1.BildschirmGroesseHeight - 150;
					listBox_UsbStick.Width = 200;
                    
					// Centers horizontally; with the designer width of 158 on an 800-wide screen,
					// Left = (800 - 158) / 2 = 321.
					comboBox_ProgrammTypen.Left = (Form1.BildschirmGroesseWidth - comboBox_ProgrammTypen.Width) /2;
					comboBox_ProgrammTypen.Top = 50;

					label_PacProgramme.Left = 580;
                    label_PacProgramme.Top = 50;

					listBox_PacProgramme.Left = 580;
					listBox_PacProgramme.Top = 70;
					listBox_PacProgramme.Height = Form1.BildschirmGroesseHeight - 150;
					listBox_PacProgramme.Width = 200;

					button_Beenden.Top = Form1.BildschirmGroesseHeight - 70;
					button_Beenden.Left = 690;
					button_Beenden.Height = 40;
					button_Beenden.Width = 100;

					button_KopiereSelectedVonPacNachUsb.Width = 100;
					button_KopiereSelectedVonPacNachUsb.Height = 40;
					button_KopiereSelectedVonPacNachUsb.Top = 90;
					button_KopiereSelectedVonPacNachUsb.Left = (Form1.BildschirmGroesseWidth - button_KopiereSelectedVonPacNachUsb.Width) /2;

					button_KopiereAlleVonPacNachUsb.Width = 100;
					button_KopiereAlleVonPacNachUsb.Height = 40;
					button_KopiereAlleVonPacNachUsb.Top = 140;
					button_KopiereAlleVonPacNachUsb.Left = (Form1.BildschirmGroesseWidth - button_KopiereAlleVonPacNachUsb.Width) /2;

					button_KopiereSelectedVonUsbNachPac.Width = 100;
					button_KopiereSelectedVonUsbNachPac.Height = 40;
					button_KopiereSelectedVonUsbNachPac.Top = 200;
					button_KopiereSelectedVonUsbNachPac.Left = (Form1.BildschirmGroesseWidth - button_KopiereSelectedVonUsbNachPac.Width) /2;

					button_KopiereAlleVonUsbNachPac.Width = 100;
					button_KopiereAlleVonUsbNachPac.Height = 40;
					button_KopiereAlleVonUsbNachPac.Top = 250;
					button_KopiereAlleVonUsbNachPac.Left = (Form1.BildschirmGroesseWidth - button_KopiereAlleVonUsbNachPac.Width) /2;

					button_Loeschen.Width = 100;
					button_Loeschen.Height = 40;
					button_Loeschen.Top = 350;
					// Uses the width of the button above, which is also 100, so it centers the
					// same way.
					button_Loeschen.Left = (Form1.BildschirmGroesseWidth - button_KopiereAlleVonUsbNachPac.Width) /2;
					break;

				case Form1.EnumDisplayType.TP35 :
					break;
			}

			// The combo box has no selection yet, so no switch case matches and the list stays
			// empty; the selection set below refills it through SelectedIndexChanged.
			UpdateListBoxVelleTro();

			// The configured directory existing is what counts as a stick being present.
			if (System.IO.Directory.Exists(Form1.VerzeichnisNameUsbStick))
			{
				USBStickVorhanden = true;
				// Definiert um welche Programme es sich handelt. ALLE, PNC, PTX, PAB, PNX
				switch(Form1.DefinitionPACProgrammType)
				{
					// The indices follow the combo box items PAC, PNC, PTX, PAB, PNX; only the
					// "all" setting lets the operator change the filter.
					case Form1.PACProgrammType.ALLE :
						comboBox_ProgrammTypen.SelectedIndex = 0;
						comboBox_ProgrammTypen.Enabled = true;
						break;

					case Form1.PACProgrammType.PNC :
						comboBox_ProgrammTypen.SelectedIndex = 1;
						comboBox_ProgrammTypen.Enabled = false;
						break;

					case Form1.PACProgrammType.PTX :
						comboBox_ProgrammTypen.SelectedIndex = 2;
						comboBox_ProgrammTypen.Enabled = false;
						break;

					case Form1.PACProgrammType.PAB :
						comboBox_ProgrammTypen.SelectedIndex = 3;
						comboBox_ProgrammTypen.Enabled = false;
						break;

					case Form1.PACProgrammType.PNX :
						comboBox_ProgrammTypen.SelectedIndex = 4;
						comboBox_ProgrammTypen.Enabled = false;
						break;

					// SelectedIndex stays -1, so no selection event fires and both lists remain
					// empty.
					default :
						break;
				}
			}
			else
			{
				USBStickVorhanden = false;
				// Setting index 0 raises SelectedIndexChanged; the USB refill then does nothing
				// because the flag is already false, so the notice added below is not overwritten.
				comboBox_ProgrammTypen.SelectedIndex = 0;
				comboBox_ProgrammTypen.Enabled = false;
				listBox_UsbStick.Enabled = false;

				listBox_UsbStick.Items.Clear();
				switch (Form1.BedienerSprache) 
				{
					case Form1.SprachenType.DEUTSCH :
						listBox_UsbStick.Items.Add ("kein USB-Stick vorhanden !!!");
						break;

					case Form1.SprachenType.ENGLISCH :
					default :
						listBox_UsbStick.Items.Add ("no USB-Stick !!!");
						break;
				}

				// Every transfer, the directory button and delete are disabled, leaving only Close
				// usable.
				this.button_KopiereAlleVonPacNachUsb.Enabled = false;
				this.button_KopiereAlleVonUsbNachPac.Enabled = false;
				this.button_KopiereSelectedVonPacNachUsb.Enabled = false;
				this.button_KopiereSelectedVonUsbNachPac.Enabled = false;
				this.button_VerzeichnisUsbStickeinstellen.Enabled = false;
				this.button_Loeschen.Enabled = false;
			}
			this.Refresh();
		}

		private void button_VerzeichnisUsbStickeinstellen_Click(object sender, System.EventArgs e)
		{
			// Display returns the chosen directory, which replaces the shared path used by every
			// later USB refresh.
			Form_WechsleVerzeichnis ViewWechsleVerzeichnis = new Form_WechsleVerzeichnis(Form1.VerzeichnisNameUsbStick);
			Form1.VerzeichnisNameUsbStick = ViewWechsleVerzeichnis.Display();

			UpdateListBoxUsbStick();
		}

		private void button_Beenden_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills the controller list from the reply to a directory request, keeping only names
		/// whose extension matches the combo box filter.
		/// </summary>
		private void UpdateListBoxVelleTro()
		{
			bool exit = false;
			string Programmlist;
			string Programmname, ProgrammEndung;
			int mn, Find;
			int zaehler = 0;

			// The reply is read from the static StringQuittung afterwards, so the request must
			// come first.
			VELLETRO.TcpWithPAC.GetProgrammVerzeichnis();	
			Programmlist = VELLETRO.TcpWithPAC.StringQuittung; 
				
			// Example: "A.PNC,12;B.PTX,7;" yields "A.PNC", leaves "B.PTX,7;", yields "B.PTX",
			// leaves "", and the next search finds no comma and ends.
			while (exit == false)
			{
				// Because the test is > 0, a comma at position 0 also ends the loop, just like no
				// comma.
				if (( Find = Programmlist.IndexOf(',', 0, Programmlist.Length)) > 0) // find between ',' and ';'
				{
					Programmname = Programmlist.Substring(0, Find);

					Find = Programmname.IndexOf('.', 0);
					// Takes the three characters after the first dot; with no dot Find is -1, so
					// the first three characters are used, and fewer than three characters throws
					// ArgumentOutOfRangeException.
					ProgrammEndung = Programmname.Substring(Find+1, 3);

					// An index of -1 matches no case, so nothing is stored.
					switch (this.comboBox_ProgrammTypen.SelectedIndex)
					{
						case 0 :
							Form1.PACVerzeichnis[zaehler++] = Programmname;
							break;

						case 1 :
							if(ProgrammEndung == "PNC")
							{
								Form1.PACVerzeichnis[zaehler++] = Programmname;
							}
							break;

						case 2 :
							if(ProgrammEndung == "PTX")
							{
								Form1.PACVerzeichnis[zaehler++] = Programmname;
							}
							break;

						case 3 :
							if(ProgrammEndung == "PAB")
							{
								Form1.PACVerzeichnis[zaehler++] = Programmname;
							}
							break;

						case 4 :
							if(ProgrammEndung == "PNX")
							{
								Form1.PACVerzeichnis[zaehler++] = Programmname;
							}
							break;
					}

					// neuer String für den nächsten Durchlauf
					if ((Find = Programmlist.IndexOf(';', 0, Programmlist.Length)) > 0)
					{
						// Skips the ';' so the rest starts at the next entry; if no ';' follows,
						// the loop ends after this entry.
						Find++;
						Programmlist = Programmlist.Substring(Find, Programmlist.Length - Find);
					}
					else
					{
						exit = true;
					}
				}
				else	// nichts gefunden
				{
					exit = true;
				}
			}
						
			// Sorting only the first zaehler entries ignores stale names left further in the
			// shared array; button_Loeschen_Click relies on list index matching array index.
			Form1.PACVerzeichnisAnzahlProgramme = zaehler;
			System.Array.Sort(Form1.PACVerzeichnis, 0, zaehler);

			label_PacProgramme.Text = "VELLETRO";

			listBox_PacProgramme.Items.Clear();		
			for (mn=0; mn<Form1.PACVerzeichnisAnzahlProgramme; mn++) 
			{
				this.listBox_PacProgramme.Items.Add (Form1.PACVerzeichnis[mn]);
			}
		}

		/// <summary>
		/// Fills the USB list with bare upper-case file names for the filter's extensions; with
		/// index 0 all four patterns are read in turn, then sorted together.
		/// </summary>
		private void UpdateListBoxUsbStick()
		{
			string[] Programme;
			string Programmname; 
			string[] Teile;
			int mn=0;
			// Both separators are tried so the split works whichever separator the returned paths
			// use.
			char[] charSeparators = new char[] {'\\', Path.DirectorySeparatorChar};
			Form_MessageBoxOK ViewMessageBoxOK;

			// The directory is not checked again here, only the flag set by the constructor.
			if(USBStickVorhanden == true)
			{
				label_VerzeichnisUsbStick.Text = "USB:" + Form1.VerzeichnisNameUsbStick;

				try
				{
					if(comboBox_ProgrammTypen.SelectedIndex == 0 || comboBox_ProgrammTypen.SelectedIndex == 1)
					{
						Programme = System.IO.Directory.GetFiles(Form1.VerzeichnisNameUsbStick, "*.pnc");
						// GetUpperBound(0) is Length - 1, so an empty result skips the loop.
						for (int Count = 0; Count <= Programme.GetUpperBound(0); Count++)
						{
							// The last path segment after '\\' or '/' is the bare file name. It is
							// upper-cased so that its extension matches the controller's
							// upper-case form.
							Teile = Programme[Count].Split(charSeparators);
							Programmname = Teile[Teile.GetUpperBound(0)];
							Form1.USBVerzeichnis[mn++] = Programmname.ToUpper();
						}
					}

					if(comboBox_ProgrammTypen.SelectedIndex == 0 || comboBox_ProgrammTypen.SelectedIndex == 2)
					{
						Programme = System.IO.Directory.GetFiles(Form1.VerzeichnisNameUsbStick, "*.ptx");
						for (int Count = 0; Count <= Programme.GetUpperBound(0); Count++)
						{
							Teile = Programme[Count].Split(charSeparators);
							Programmname = Teile[Teile.GetUpperBound(0)];
							Form1.USBVerzeichnis[mn++] = Programmname.ToUpper();
						}
					}

					if(comboBox_ProgrammTypen.SelectedIndex == 0 || comboBox_ProgrammTypen.SelectedIndex == 3)
					{
						Programme = System.IO.Directory.GetFiles(Form1.VerzeichnisNameUsbStick, "*.pab");
						for (int Count = 0; Count <= Programme.GetUpperBound(0); Count++)
						{
							Teile = Programme[Count].Split(charSeparators);
							Programmname = Teile[Teile.GetUpperBound(0)];
							Form1.USBVerzeichnis[mn++] = Programmname.ToUpper();
						}
					}

					if(comboBox_ProgrammTypen.SelectedIndex == 0 || comboBox_ProgrammTypen.SelectedIndex == 4)
					{
						Programme = System.IO.Directory.GetFiles(Form1.VerzeichnisNameUsbStick, "*.pnx");
						for (int Count = 0; Count <= Programme.GetUpperBound(0); Count++)
						{
							Teile = Programme[Count].Split(charSeparators);
							Programmname = Teile[Teile.GetUpperBound(0)];
							Form1.USBVerzeichnis[mn++] = Programmname.ToUpper();
						}
					}
				}
				catch(Exception ex)
				{
					// Both language slots get the exception text; names gathered before the
					// failure are still counted and shown below.
					ViewMessageBoxOK = new Form_MessageBoxOK(ex.Message, "Fehler", ex.Message, "Error");
					ViewMessageBoxOK.ShowDialog();
				}

				Form1.USBVerzeichnisAnzahlProgramme = mn;
				System.Array.Sort(Form1.USBVerzeichnis, 0, Form1.USBVerzeichnisAnzahlProgramme);

				listBox_UsbStick.Items.Clear();
				for (int Count = 0; Count < mn; Count++) 
				{
					listBox_UsbStick.Items.Add (Form1.USBVerzeichnis[Count]);
				}
			}
		}

		/// <summary>
		/// Copies every program from the controller to the stick, then refreshes both sides because
		/// either listing may have changed.
		/// </summary>
		private void button_KopiereAlleVonPacNachUsb_Click(object sender, System.EventArgs e)
		{
			Form_DieProgrammeVonPacNachUsbKopieren ViewKopieren = new Form_DieProgrammeVonPacNachUsbKopieren ();
			ViewKopieren.DisplayUndKopiere (ALLE_PROGRAMME);

			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		private void button_KopiereSelectedVonPacNachUsb_Click(object sender, System.EventArgs e)
		{
			int position = listBox_PacProgramme.SelectedIndex;
			Form_MessageBoxOK ViewMessageBoxOK;

			// No selection: a notice is shown and neither the copy dialog nor the refresh runs.
			if(position < 0)
			{
				ViewMessageBoxOK = new Form_MessageBoxOK ("Kein Programm ausgwählt", "Tool", "no program selected", "Tool");
				ViewMessageBoxOK.ShowDialog();
				return;
			}

			Form_DieProgrammeVonPacNachUsbKopieren ViewDieProgrammeVon = new Form_DieProgrammeVonPacNachUsbKopieren ();
			ViewDieProgrammeVon.DisplayUndKopiere (position);

			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		private void button_KopiereAlleVonUsbNachPac_Click(object sender, System.EventArgs e)
		{
			Form_DieProgrammeVonUsbNachPacKopieren ViewKopieren = new Form_DieProgrammeVonUsbNachPacKopieren();
			ViewKopieren.DisplayUndKopiere (ALLE_PROGRAMME);
			
			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		/// <summary>
		/// Same as the controller-to-USB case, but the index refers to the sorted USB list.
		/// </summary>
		private void button_KopiereSelectedVonUsbNachPac_Click(object sender, System.EventArgs e)
		{
			int position = listBox_UsbStick.SelectedIndex;
			Form_MessageBoxOK ViewMessageBoxOK;
			if(position < 0)
			{
				ViewMessageBoxOK = new Form_MessageBoxOK ("Kein Programm ausgwählt", "Tool", "no prgram selected", "Tool");
				ViewMessageBoxOK.ShowDialog();
				return;
			}

			Form_DieProgrammeVonUsbNachPacKopieren ViewDieProgrammeUsb = new Form_DieProgrammeVonUsbNachPacKopieren ();
			ViewDieProgrammeUsb.DisplayUndKopiere (position);

			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		/// <summary>
		/// A new filter changes what both lists contain, so both are rebuilt.
		/// </summary>
		private void comboBox_ProgrammTypen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		private void button_Loeschen_Click(object sender, System.EventArgs e)
		{
			// The index is used directly into PACVerzeichnis, valid because that array was sorted
			// in the same order as the list box.
			int position = listBox_PacProgramme.SelectedIndex;
			DialogResult result;

			if(position < 0)
			{
				Form_MessageBoxOK ViewMessageBoxOK = new Form_MessageBoxOK ("Kein Programm ausgwählt", "Tool", "no program selected", "Tool");
				ViewMessageBoxOK.ShowDialog();
			}
			else
			{
				Form_MessageBoxYesNo ViewMessageBox = new Form_MessageBoxYesNo (Form1.PACVerzeichnis[position], "wirklich löschen", Form1.PACVerzeichnis[position], "realy delete");
				result = ViewMessageBox.ShowDialog();
				// The program is removed on the controller only on Yes; both lists are refreshed
				// in every case, even without a selection.
				if (result == DialogResult.Yes)
				{
					VELLETRO.TcpWithPAC.LoescheProgrammInDerPAC(Form1.PACVerzeichnis[position]);
				}
			}
			UpdateListBoxUsbStick();
			UpdateListBoxVelleTro();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit Dispose are the designer components released; finalizer calls
			// skip managed objects.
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
			this.panel_VerzeichnisUsbStick = new System.Windows.Forms.Panel();
			this.button_VerzeichnisUsbStickeinstellen = new System.Windows.Forms.Button();
			this.label_VerzeichnisUsbStick = new System.Windows.Forms.Label();
			this.label_PacProgramme = new System.Windows.Forms.Label();
			this.listBox_PacProgramme = new System.Windows.Forms.ListBox();
			this.label_UsbStick = new System.Windows.Forms.Label();
			this.listBox_UsbStick = new System.Windows.Forms.ListBox();
			this.button_Beenden = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.button_KopiereSelectedVonUsbNachPac = new System.Windows.Forms.Button();
			this.button_KopiereAlleVonPacNachUsb = new System.Windows.Forms.Button();
			this.button_KopiereAlleVonUsbNachPac = new System.Windows.Forms.Button();
			this.button_KopiereSelectedVonPacNachUsb = new System.Windows.Forms.Button();
			this.comboBox_ProgrammTypen = new System.Windows.Forms.ComboBox();
			this.button_Loeschen = new System.Windows.Forms.Button();
			this.panel_VerzeichnisUsbStick.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_VerzeichnisUsbStick
			// 
			this.panel_VerzeichnisUsbStick.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.panel_VerzeichnisUsbStick.Controls.Add(this.button_VerzeichnisUsbStickeinstellen);
			this.panel_VerzeichnisUsbStick.Controls.Add(this.label_VerzeichnisUsbStick);
			this.panel_VerzeichnisUsbStick.Location = new System.Drawing.Point(2, 2);
			this.panel_VerzeichnisUsbStick.Name = "panel_VerzeichnisUsbStick";
			this.panel_VerzeichnisUsbStick.Size = new System.Drawing.Size(314, 26);
			// 
			// button_VerzeichnisUsbStickeinstellen
			// 
			this.button_VerzeichnisUsbStickeinstellen.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.button_VerzeichnisUsbStickeinstellen.Location = new System.Drawing.Point(275, 2);
			this.button_VerzeichnisUsbStickeinstellen.Name = "button_VerzeichnisUsbStickeinstellen";
			this.button_VerzeichnisUsbStickeinstellen.Size = new System.Drawing.Size(35, 20);
			this.button_VerzeichnisUsbStickeinstellen.TabIndex = 6;
			this.button_VerzeichnisUsbStickeinstellen.Text = "...";
			this.button_VerzeichnisUsbStickeinstellen.Click += new System.EventHandler(this.button_VerzeichnisUsbStickeinstellen_Click);
			// 
			// label_VerzeichnisUsbStick
			// 
			this.label_VerzeichnisUsbStick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label_VerzeichnisUsbStick.Location = new System.Drawing.Point(3, 3);
			this.label_VerzeichnisUsbStick.Name = "label_VerzeichnisUsbStick";
			this.label_VerzeichnisUsbStick.Size = new System.Drawing.Size(268, 16);
			this.label_VerzeichnisUsbStick.Text = "??? ... USB-Stick";
			// 
			// label_PacProgramme
			// 
			this.label_PacProgramme.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label_PacProgramme.Location = new System.Drawing.Point(235, 34);
			this.label_PacProgramme.Name = "label_PacProgramme";
			this.label_PacProgramme.Size = new System.Drawing.Size(80, 16);
			this.label_PacProgramme.Text = "VELLETRO";
			this.label_PacProgramme.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// listBox_PacProgramme
			// 
			this.listBox_PacProgramme.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.listBox_PacProgramme.Location = new System.Drawing.Point(160, 57);
			this.listBox_PacProgramme.Name = "listBox_PacProgramme";
			this.listBox_PacProgramme.Size = new System.Drawing.Size(156, 119);
			this.listBox_PacProgramme.TabIndex = 4;
			// 
			// label_UsbStick
			// 
			this.label_UsbStick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label_UsbStick.Location = new System.Drawing.Point(2, 34);
			this.label_UsbStick.Name = "label_UsbStick";
			this.label_UsbStick.Size = new System.Drawing.Size(100, 16);
			this.label_UsbStick.Text = "USB-Stick";
			// 
			// listBox_UsbStick
			// 
			this.listBox_UsbStick.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.listBox_UsbStick.Location = new System.Drawing.Point(2, 57);
			this.listBox_UsbStick.Name = "listBox_UsbStick";
			this.listBox_UsbStick.Size = new System.Drawing.Size(156, 119);
			this.listBox_UsbStick.TabIndex = 8;
			// 
			// button_Beenden
			// 
			this.button_Beenden.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.button_Beenden.Location = new System.Drawing.Point(255, 187);
			this.button_Beenden.Name = "button_Beenden";
			this.button_Beenden.Size = new System.Drawing.Size(60, 20);
			this.button_Beenden.TabIndex = 10;
			this.button_Beenden.Text = "Beenden";
			this.button_Beenden.Click += new System.EventHandler(this.button_Beenden_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// button_KopiereSelectedVonUsbNachPac
			// 
			this.button_KopiereSelectedVonUsbNachPac.Location = new System.Drawing.Point(141, 187);
			this.button_KopiereSelectedVonUsbNachPac.Name = "button_KopiereSelectedVonUsbNachPac";
			this.button_KopiereSelectedVonUsbNachPac.Size = new System.Drawing.Size(40, 20);
			this.button_KopiereSelectedVonUsbNachPac.TabIndex = 15;
			this.button_KopiereSelectedVonUsbNachPac.Text = ">";
			this.button_KopiereSelectedVonUsbNachPac.Click += new System.EventHandler(this.button_KopiereSelectedVonUsbNachPac_Click);
			// 
			// button_KopiereAlleVonPacNachUsb
			// 
			this.button_KopiereAlleVonPacNachUsb.Location = new System.Drawing.Point(49, 187);
			this.button_KopiereAlleVonPacNachUsb.Name = "button_KopiereAlleVonPacNachUsb";
			this.button_KopiereAlleVonPacNachUsb.Size = new System.Drawing.Size(40, 20);
			this.button_KopiereAlleVonPacNachUsb.TabIndex = 16;
			this.button_KopiereAlleVonPacNachUsb.Text = "<<";
			this.button_KopiereAlleVonPacNachUsb.Click += new System.EventHandler(this.button_KopiereAlleVonPacNachUsb_Click);
			// 
			// button_KopiereAlleVonUsbNachPac
			// 
			this.button_KopiereAlleVonUsbNachPac.Location = new System.Drawing.Point(95, 187);
			this.button_KopiereAlleVonUsbNachPac.Name = "button_KopiereAlleVonUsbNachPac";
			this.button_KopiereAlleVonUsbNachPac.Size = new System.Drawing.Size(40, 20);
			this.button_KopiereAlleVonUsbNachPac.TabIndex = 20;
			this.button_KopiereAlleVonUsbNachPac.Text = ">>";
			this.button_KopiereAlleVonUsbNachPac.Click += new System.EventHandler(this.button_KopiereAlleVonUsbNachPac_Click);
			// 
			// button_KopiereSelectedVonPacNachUsb
			// 
			this.button_KopiereSelectedVonPacNachUsb.Location = new System.Drawing.Point(3, 187);
			this.button_KopiereSelectedVonPacNachUsb.Name = "button_KopiereSelectedVonPacNachUsb";
			this.button_KopiereSelectedVonPacNachUsb.Size = new System.Drawing.Size(40, 20);
			this.button_KopiereSelectedVonPacNachUsb.TabIndex = 21;
			this.button_KopiereSelectedVonPacNachUsb.Text = "<";
			this.button_KopiereSelectedVonPacNachUsb.Click += new System.EventHandler(this.button_KopiereSelectedVonPacNachUsb_Click);
			// 
			// comboBox_ProgrammTypen
			// 
			this.comboBox_ProgrammTypen.Items.Add("PAC-Programme");
			this.comboBox_ProgrammTypen.Items.Add("PNC-Programme");
			this.comboBox_ProgrammTypen.Items.Add("PTX-Programme");
			this.comboBox_ProgrammTypen.Items.Add("PAB-Programme");
			this.comboBox_ProgrammTypen.Items.Add("PNX-Programme");
			this.comboBox_ProgrammTypen.Location = new System.Drawing.Point(71, 30);
			this.comboBox_ProgrammTypen.Name = "comboBox_ProgrammTypen";
			this.comboBox_ProgrammTypen.Size = new System.Drawing.Size(158, 23);
			this.comboBox_ProgrammTypen.TabIndex = 25;
			this.comboBox_ProgrammTypen.SelectedIndexChanged += new System.EventHandler(this.comboBox_ProgrammTypen_SelectedIndexChanged);
			// 
			// button_Loeschen
			// 
			this.button_Loeschen.Location = new System.Drawing.Point(187, 187);
			this.button_Loeschen.Name = "button_Loeschen";
			this.button_Loeschen.Size = new System.Drawing.Size(60, 20);
			this.button_Loeschen.TabIndex = 29;
			this.button_Loeschen.Text = "löschen";
			this.button_Loeschen.Click += new System.EventHandler(this.button_Loeschen_Click);
			// 
			// Form_KopiereProgramme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(318, 210);
			this.Controls.Add(this.button_Loeschen);
			this.Controls.Add(this.comboBox_ProgrammTypen);
			this.Controls.Add(this.button_KopiereSelectedVonPacNachUsb);
			this.Controls.Add(this.button_KopiereAlleVonUsbNachPac);
			this.Controls.Add(this.button_KopiereAlleVonPacNachUsb);
			this.Controls.Add(this.button_KopiereSelectedVonUsbNachPac);
			this.Controls.Add(this.button_Beenden);
			this.Controls.Add(this.label_UsbStick);
			this.Controls.Add(this.listBox_UsbStick);
			this.Controls.Add(this.label_PacProgramme);
			this.Controls.Add(this.listBox_PacProgramme);
			this.Controls.Add(this.panel_VerzeichnisUsbStick);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_KopiereProgramme";
			this.Text = "Programmaustausch";
			this.panel_VerzeichnisUsbStick.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
