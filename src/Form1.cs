/*
 * Main window of the tool; it expects Program to assign the static CommandLine before
 * construction, because the constructor reads it straight away. The first argument picks the menu
 * language and the second picks the program type; both are kept in public static fields along with
 * the screen size, display type and USB folder name. The constructor connects TcpWithPAC to the
 * loopback address and enables timer1 only if that succeeds. The first tick records the display
 * size, asks for version info, splits the reply into four labels and enables the Programs menu.
 * Menu items open modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using VELLETRO;
using System.Net;

namespace SyraVik
{
	public class Form1 : Form
	{
		private const string InitVerzeichnisNameUsbStick = "\\HardDisk";


		// ##################################################################
		#region Konstruktion + Initialisierung + zyklische Bearbeitung
		// ##################################################################

		public const string Version = "6.23";


		public Form1()
		{
			// GetUpperBound(0) is -1 for an empty array, so this branch needs at least one
			// argument; any value other than "DE" or "EN" keeps the default DEUTSCH.
			if (CommandLine.GetUpperBound(0) >= 0)
			{
				if (CommandLine[0] == "DE") BedienerSprache = SprachenType.DEUTSCH;
				else if (CommandLine[0] == "EN") BedienerSprache = SprachenType.ENGLISCH;
			}

			// This needs at least two arguments. An unknown second argument maps to ALLE, and with
			// fewer arguments the field keeps its default, ALLE, the first enum member.
			if (CommandLine.GetUpperBound(0) > 0)
			{
				if (CommandLine[1] == "PAC") DefinitionPACProgrammType = PACProgrammType.ALLE;
				else if (CommandLine[1] == "PNC") DefinitionPACProgrammType = PACProgrammType.PNC;
				else if (CommandLine[1] == "PTX") DefinitionPACProgrammType = PACProgrammType.PTX;
				else if (CommandLine[1] == "PAB") DefinitionPACProgrammType = PACProgrammType.PAB;
				else if (CommandLine[1] == "PNX") DefinitionPACProgrammType = PACProgrammType.PNX;
				else DefinitionPACProgrammType = PACProgrammType.ALLE;
			}
			// This must run before the language switch, which retitles menu items and a label that
			// only exist after this call.
			InitializeComponent();

			Text = "Tool V" + Version;
			WindowState = FormWindowState.Maximized;

			// Only English overrides texts; German comes from the resources applied in
			// InitializeComponent.
			switch (BedienerSprache)
			{
				case SprachenType.ENGLISCH:
					menuItem_Datei.Text = "File";
					menuItem_DateiBeenden.Text = "Close";
					menuItem_Datenaustausch.Text = "Data Exchange";
					menuItem_DatenaustauschProgramme.Text = "Programs";
					menuItem_Einstellungen.Text = "Settings";
					menuItem_EinstellungenTool.Text = "Tool";
					menuItem_EinstellungenTastatur.Text = "Keyboard german / english";
					menuItem_Hilfe.Text = "Help";

					label_WarteAufVerbindung.Text = "wait for connect";
					break;
			}

			// neue Standard Tastatur sperren
			inputPanel1.Enabled = false;

			// On failure only the error box appears and timer1 stays off, so the version query
			// never runs without a connection.
			if (!TcpWithPAC.Verbinde(IPAddress.Parse("127.0.0.1")))
			{
				MessageBox.Show(TcpWithPAC.FehlerMessage, "Fehler PAC.Verbinde()");
			}
			else
			{
				timer1.Enabled = true;
			}

			// initial den Usb Stick suchen
			VerzeichnisNameUsbStick = InitVerzeichnisNameUsbStick;

			// **************** Fenster akualisieren ****************
			AktualisiereFensterMain();
		}


		/// <summary>
		/// Thresholds are checked from large to small so the smallest matching bound wins: Height
		/// 480 first sets TP105 (≤600), then TP70 (≤480); 240 gives TP35; 800 keeps the initial
		/// TP35.
		/// </summary>
		public void SetzeDisplayType()
		{
			BildschirmGroesseWidth = Width;
			BildschirmGroesseHeight = Height;

			DisplayType = EnumDisplayType.TP35;
			if (Height <= 600) DisplayType = EnumDisplayType.TP105;
			if (Height <= 480) DisplayType = EnumDisplayType.TP70;
			if (Height <= 240) DisplayType = EnumDisplayType.TP35;
		}


		/// <summary>
		/// ##### Fenster aktualisieren #####
		/// </summary>
		private void AktualisiereFensterMain()
		{
			// For example, with the initial folder the status bar reads " USB:\HardDisk".
			statusBar_MainProjektVerzeichnis.Text = " USB:" + VerzeichnisNameUsbStick;
		}


		private void timer1_Tick(object sender, EventArgs e)
		{
			// Switching the timer off first makes the handler run once and keeps it from firing
			// again while the query or a message box is pending.
			timer1.Enabled = false;

			// Width and Height are read here, after the window has been maximized, rather than in
			// the constructor.
			SetzeDisplayType();

			int ret = TcpWithPAC.GetPACVersionsInfo();
			if (ret == 0)
			{
				// The reply is cut at fixed markers, which must appear in this order. The type is
				// the text before "BOOT", RAM runs from "RAM" to "Serien", the serial from
				// "Serien" to "CPU-H", and the version from "PA-CONTROL V" to the next comma. If a
				// marker is missing, IndexOf gives -1 and the matching Substring throws.
				int nBoot = TcpWithPAC.StringQuittung.IndexOf("BOOT", 0);
				int nRam = TcpWithPAC.StringQuittung.IndexOf("RAM", 0);
				int nSerNr = TcpWithPAC.StringQuittung.IndexOf("Serien", 0);
				int nCpu = TcpWithPAC.StringQuittung.IndexOf("CPU-H", 0);
				int nVersion = TcpWithPAC.StringQuittung.IndexOf("PA-CONTROL V", 0);
				int nEndVersion = TcpWithPAC.StringQuittung.IndexOf(",", nVersion);
				// The length nBoot - 1 also drops the character just before "BOOT"; with "BOOT" at
				// index 10 the label gets characters 0 to 8.
				label_PACVersionInfo_PACType.Text = TcpWithPAC.StringQuittung.Substring(0, nBoot - 1);
				label_PACVersionsInfo_RAM.Text = TcpWithPAC.StringQuittung.Substring(nRam, nSerNr - nRam);
				label_PACVersionsInfo_SerNr.Text = TcpWithPAC.StringQuittung.Substring(nSerNr, nCpu - nSerNr);
				label_PACVersionsInfo_Version.Text = TcpWithPAC.StringQuittung.Substring(nVersion, nEndVersion - nVersion);
				// The Programs menu is enabled only after a reply has been parsed.
				label_WarteAufVerbindung.Visible = false;
				menuItem_DatenaustauschProgramme.Enabled = true;
			}
			else if (ret == -1)
			{
				// -1 signals a communication error described by FehlerMessage; any other nonzero
				// value is shown as the raw CmdQuit code.
				MessageBox.Show(TcpWithPAC.FehlerMessage, "Fehler TcpWithPAC.GetPACVersionsInfo()");
			}
			else
			{
				MessageBox.Show("GetPACVersionsInfo().CmdQuit = " + ret.ToString(), "Fehler TcpWithPAC.GetPACVersionsInfo()");
			}
		}

		#endregion


		// ##################################################################
		#region Daten
		// ##################################################################


		// WINDOWS ##################################################################
		private System.ComponentModel.IContainer components;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBar statusBar_MainProjektVerzeichnis;
		private System.Windows.Forms.Label label_PACVersionInfo_PACType;
		private System.Windows.Forms.Label label_PACVersionsInfo_RAM;
		private System.Windows.Forms.Label label_PACVersionsInfo_SerNr;
		private System.Windows.Forms.Label label_PACVersionsInfo_Version;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem_DateiBeenden;
		private System.Windows.Forms.MenuItem menuItem_Datenaustausch;
		private System.Windows.Forms.MenuItem menuItem_DatenaustauschProgramme;
		private System.Windows.Forms.MenuItem menuItem_Einstellungen;
		private System.Windows.Forms.MenuItem menuItem_EinstellungenTool;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		public System.Windows.Forms.MenuItem menuItem_Datei;
		private System.Windows.Forms.Label label_WarteAufVerbindung;
		private System.Windows.Forms.MenuItem menuItem_Hilfe;
		private System.Windows.Forms.MenuItem menuItem_HilfeInfo;
		private System.Windows.Forms.MenuItem menuItem_EinstellungenTastatur;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem7;

		private TcpWithPAC PAC = new TcpWithPAC();

		/// <summary>
		/// Each listing has a fixed capacity of 1000 entries.
		/// </summary>
		public static string[] PACVerzeichnis = new string[1000];
		public static string[] PACVerzeichnisSortiert = new string[1000];
		public static string[] USBVerzeichnis = new string[1000];
		public static string[] QuellProgramme;

		// Bildschirmgröße
		public static int BildschirmGroesseWidth;
		public static int BildschirmGroesseHeight;

		/// <summary>
		/// This is set to "\HardDisk" in the constructor and shown by AktualisiereFensterMain.
		/// </summary>
		public static string VerzeichnisNameUsbStick;
		public static int PACVerzeichnisAnzahlProgramme = 0;
		public static int USBVerzeichnisAnzahlProgramme = 0;

		// CommandLine
		public static string[] CommandLine;

		/// <summary>
		/// This stays ALLE unless a second command-line argument selects another type.
		/// </summary>
		public static PACProgrammType DefinitionPACProgrammType;

		// Bildschirmgröße
		public static EnumDisplayType DisplayType;


		// Sprachen
		public enum SprachenType
		{
			DEUTSCH, ENGLISCH
		}
		/// <summary>
		/// This is German unless the first command-line argument is "EN".
		/// </summary>
		public static SprachenType BedienerSprache = SprachenType.DEUTSCH;

		// PAC Programmtyp
		public enum PACProgrammType
		{
			ALLE, PNC, PTX, PAB, PNX
		}

		// Bildschirmgröße
		public enum EnumDisplayType
		{
			TP35, TP70, TP105
		}


		#endregion


		// ##################################################################
		#region Methoden
		// ##################################################################

		// WINDOWS ##################################################################


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.timer1 = new System.Windows.Forms.Timer();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBar_MainProjektVerzeichnis = new System.Windows.Forms.StatusBar();
			this.label_PACVersionInfo_PACType = new System.Windows.Forms.Label();
			this.label_PACVersionsInfo_RAM = new System.Windows.Forms.Label();
			this.label_PACVersionsInfo_SerNr = new System.Windows.Forms.Label();
			this.label_PACVersionsInfo_Version = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem_Datei = new System.Windows.Forms.MenuItem();
			this.menuItem_DateiBeenden = new System.Windows.Forms.MenuItem();
			this.menuItem_Datenaustausch = new System.Windows.Forms.MenuItem();
			this.menuItem_DatenaustauschProgramme = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem_Einstellungen = new System.Windows.Forms.MenuItem();
			this.menuItem_EinstellungenTool = new System.Windows.Forms.MenuItem();
			this.menuItem_EinstellungenTastatur = new System.Windows.Forms.MenuItem();
			this.menuItem_Hilfe = new System.Windows.Forms.MenuItem();
			this.menuItem_HilfeInfo = new System.Windows.Forms.MenuItem();
			this.label_WarteAufVerbindung = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusBar1
			// 
			resources.ApplyResources(this.statusBar1, "statusBar1");
			this.statusBar1.Name = "statusBar1";
			// 
			// statusBar_MainProjektVerzeichnis
			// 
			resources.ApplyResources(this.statusBar_MainProjektVerzeichnis, "statusBar_MainProjektVerzeichnis");
			this.statusBar_MainProjektVerzeichnis.Name = "statusBar_MainProjektVerzeichnis";
			// 
			// label_PACVersionInfo_PACType
			// 
			resources.ApplyResources(this.label_PACVersionInfo_PACType, "label_PACVersionInfo_PACType");
			this.label_PACVersionInfo_PACType.Name = "label_PACVersionInfo_PACType";
			// 
			// label_PACVersionsInfo_RAM
			// 
			resources.ApplyResources(this.label_PACVersionsInfo_RAM, "label_PACVersionsInfo_RAM");
			this.label_PACVersionsInfo_RAM.Name = "label_PACVersionsInfo_RAM";
			// 
			// label_PACVersionsInfo_SerNr
			// 
			resources.ApplyResources(this.label_PACVersionsInfo_SerNr, "label_PACVersionsInfo_SerNr");
			this.label_PACVersionsInfo_SerNr.Name = "label_PACVersionsInfo_SerNr";
			// 
			// label_PACVersionsInfo_Version
			// 
			resources.ApplyResources(this.label_PACVersionsInfo_Version, "label_PACVersionsInfo_Version");
			this.label_PACVersionsInfo_Version.Name = "label_PACVersionsInfo_Version";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem_Datei);
			this.mainMenu1.MenuItems.Add(this.menuItem_Datenaustausch);
			this.mainMenu1.MenuItems.Add(this.menuItem_Einstellungen);
			this.mainMenu1.MenuItems.Add(this.menuItem_Hilfe);
			// 
			// menuItem_Datei
			// 
			this.menuItem_Datei.MenuItems.Add(this.menuItem_DateiBeenden);
			resources.ApplyResources(this.menuItem_Datei, "menuItem_Datei");
			// 
			// menuItem_DateiBeenden
			// 
			resources.ApplyResources(this.menuItem_DateiBeenden, "menuItem_DateiBeenden");
			this.menuItem_DateiBeenden.Click += new System.EventHandler(this.menuItem_DateiBeenden_Click);
			// 
			// menuItem_Datenaustausch
			// 
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem_DatenaustauschProgramme);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem4);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem7);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem5);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem6);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem3);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem1);
			this.menuItem_Datenaustausch.MenuItems.Add(this.menuItem2);
			resources.ApplyResources(this.menuItem_Datenaustausch, "menuItem_Datenaustausch");
			// 
			// menuItem_DatenaustauschProgramme
			// 
			resources.ApplyResources(this.menuItem_DatenaustauschProgramme, "menuItem_DatenaustauschProgramme");
			this.menuItem_DatenaustauschProgramme.Click += new System.EventHandler(this.menuItem_DatenaustauschProgramme_Click);
			// 
			// menuItem4
			// 
			resources.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// menuItem7
			// 
			resources.ApplyResources(this.menuItem7, "menuItem7");
			// 
			// menuItem5
			// 
			resources.ApplyResources(this.menuItem5, "menuItem5");
			// 
			// menuItem6
			// 
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// menuItem3
			// 
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// menuItem1
			// 
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// menuItem2
			// 
			resources.ApplyResources(this.menuItem2, "menuItem2");
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem_Einstellungen
			// 
			this.menuItem_Einstellungen.MenuItems.Add(this.menuItem_EinstellungenTool);
			this.menuItem_Einstellungen.MenuItems.Add(this.menuItem_EinstellungenTastatur);
			resources.ApplyResources(this.menuItem_Einstellungen, "menuItem_Einstellungen");
			// 
			// menuItem_EinstellungenTool
			// 
			resources.ApplyResources(this.menuItem_EinstellungenTool, "menuItem_EinstellungenTool");
			this.menuItem_EinstellungenTool.Click += new System.EventHandler(this.menuItem_EinstellungenTool_Click);
			// 
			// menuItem_EinstellungenTastatur
			// 
			resources.ApplyResources(this.menuItem_EinstellungenTastatur, "menuItem_EinstellungenTastatur");
			this.menuItem_EinstellungenTastatur.Click += new System.EventHandler(this.menuItem_EinstellungenTastatur_Click);
			// 
			// menuItem_Hilfe
			// 
			this.menuItem_Hilfe.MenuItems.Add(this.menuItem_HilfeInfo);
			resources.ApplyResources(this.menuItem_Hilfe, "menuItem_Hilfe");
			// 
			// menuItem_HilfeInfo
			// 
			resources.ApplyResources(this.menuItem_HilfeInfo, "menuItem_HilfeInfo");
			this.menuItem_HilfeInfo.Click += new System.EventHandler(this.menuItem_HilfeInfo_Click);
			// 
			// label_WarteAufVerbindung
			// 
			resources.ApplyResources(this.label_WarteAufVerbindung, "label_WarteAufVerbindung");
			this.label_WarteAufVerbindung.Name = "label_WarteAufVerbindung";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ControlBox = false;
			this.Controls.Add(this.label_WarteAufVerbindung);
			this.Controls.Add(this.label_PACVersionsInfo_Version);
			this.Controls.Add(this.label_PACVersionsInfo_SerNr);
			this.Controls.Add(this.label_PACVersionsInfo_RAM);
			this.Controls.Add(this.label_PACVersionInfo_PACType);
			this.Controls.Add(this.statusBar_MainProjektVerzeichnis);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ResumeLayout(false);
		}

		#endregion


		// ###############################################################
		#region ToolEvents
		// ###############################################################


		private void menuItem_DatenaustauschProgramme_Click(object sender, EventArgs e)
		{
			// ##### Displaytype bestimmen #####
			SetzeDisplayType();

			// SetzeDisplayType runs first so DisplayType matches the current window before the
			// dialog opens.
			Form_KopiereProgramme fKopiereProgramme = new Form_KopiereProgramme();
			fKopiereProgramme.ShowDialog();
			// The dialog is disposed once ShowDialog returns. The status bar is then refreshed
			// from the shared VerzeichnisNameUsbStick.
			fKopiereProgramme.Dispose();
			AktualisiereFensterMain();
		}


		private void menuItem_DateiBeenden_Click(object sender, EventArgs e)
		{
			// Closing the main form ends Application.Run in Program.Main, which ends the
			// application.
			this.Close();
		}


		private void menuItem_EinstellungenTool_Click(object sender, EventArgs e)
		{
			// ##### Displaytype bestimmen #####
			SetzeDisplayType();

			// As with the Programs dialog, the display type is updated before opening, and the
			// status bar is redrawn after the dialog closes.
			Form_ToolsEinstellungen fToolsEinstellungen = new Form_ToolsEinstellungen();
			fToolsEinstellungen.ShowDialog();
			AktualisiereFensterMain();
		}


		private void menuItem_HilfeInfo_Click(object sender, EventArgs e)
		{
			Form_About fAbout = new Form_About();
			fAbout.ShowDialog();
		}

		#endregion


		private void menuItem_EinstellungenTastatur_Click(object sender, EventArgs e)
		{
			Form_ExterneTastaturAufDeutschEnglisch fExterneTastaturAufDeutschEnglisch = new Form_ExterneTastaturAufDeutschEnglisch();
			fExterneTastaturAufDeutschEnglisch.ShowDialog();
		}

		/// <summary>
		/// This handler is wired to the last item of the Data Exchange menu.
		/// </summary>
		private void menuItem2_Click(object sender, EventArgs e)
		{
			Form_KopiereTouchBedienOberflaeche fKopiereTouchBedienOberflaeche = new Form_KopiereTouchBedienOberflaeche();
			fKopiereTouchBedienOberflaeche.ShowDialog();
		}
	}
}
