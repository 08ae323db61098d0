/*
 * These tests check the program-copy dialog against a controller that serves its program files
 * from PacOrdner, with the USB side in a per-test UsbOrdner. Each test writes files into both
 * folders, connects, and opens Form_KopiereProgramme. It queues answers with Bei for the modal
 * dialogs it expects; these are used in the order the dialogs open. It then presses buttons
 * through Klicke and checks the list boxes and the files on disk. Umgebung's Dispose fails a test
 * if a queued answer is left unused or an unexpected modal dialog appears, so the queued answers
 * are also assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SyraVik.Tests
{
	/// <summary>Form_KopiereProgramme and its copy dialogs against the controller stand-in.</summary>
	public class ProgrammeTests : Umgebung
	{
		/// <summary>
		/// The tests read the lists right after construction, with no Show, so the TCP connection
		/// has to exist before the dialog is built.
		/// </summary>
		Form_KopiereProgramme Oeffne()
		{
			Verbinde();
			return new Form_KopiereProgramme();
		}

		string Pac(string Name)
		{
			return Path.Combine(PacOrdner, Name);
		}

		/// <summary>
		/// Joined with a plain backslash rather than Path.Combine, because UsbOrdner keeps the
		/// backslash form that Form1.VerzeichnisNameUsbStick is compared in.
		/// </summary>
		string Usb(string Name)
		{
			return UsbOrdner + "\\" + Name;
		}

		/// <summary>
		/// The files are written in the order B, A, C and in mixed case, but both lists come out
		/// upper-case and sorted. The USB list leaves out z.txt and the subfolder. Index 1 of the
		/// type box narrows both lists to .PNC only.
		/// </summary>
		[Fact]
		public void Listen_ZeigenDieNamen_NachTypGefiltert()
		{
			File.WriteAllText(Pac("B.PTX"), "b\r");
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("C.PAB"), "c\r");
			File.WriteAllText(Usb("x.pnc"), "x");
			File.WriteAllText(Usb("y.pnx"), "y");
			File.WriteAllText(Usb("z.txt"), "z");
			Directory.CreateDirectory(Usb("unter"));
			// With the TP70 display and an 800×480 screen, the shown dialog is expected at (1, 1).
			Form1.DisplayType = Form1.EnumDisplayType.TP70;
			Form1.BildschirmGroesseWidth = 800;
			Form1.BildschirmGroesseHeight = 480;

			Form_KopiereProgramme kp = Oeffne();
			kp.Show();
			Assert.Equal(new Point(1, 1), kp.Location);
			Assert.Equal(new[] { "A.PNC", "B.PTX", "C.PAB" }, Eintraege(kp, "listBox_PacProgramme"));
			Assert.Equal(new[] { "X.PNC", "Y.PNX" }, Eintraege(kp, "listBox_UsbStick"));

			Feld<ComboBox>(kp, "comboBox_ProgrammTypen").SelectedIndex = 1;
			Assert.Equal(new[] { "A.PNC" }, Eintraege(kp, "listBox_PacProgramme"));
			Assert.Equal(new[] { "X.PNC" }, Eintraege(kp, "listBox_UsbStick"));
			kp.Close();
		}

		[Fact]
		public void ZweitesArgument_LegtDenTypFest()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("B.PTX"), "b\r");
			File.WriteAllText(Usb("c.ptx"), "c");
			// The first argument switches the text to English, and the second fixes the program
			// type to PTX, so the type box is disabled and both lists hold only .PTX names.
			Form1.CommandLine = new string[] { "EN", "PTX" };
			using (Form1 f = Hauptfenster())
			{
				// This is set again after Form1 is built, so the USB list reads this test's
				// folder.
				Form1.VerzeichnisNameUsbStick = UsbOrdner;
				Form_KopiereProgramme kp = new Form_KopiereProgramme();
				Assert.Equal("Exchange programs", kp.Text);
				Assert.False(Feld<ComboBox>(kp, "comboBox_ProgrammTypen").Enabled);
				Assert.Equal(new[] { "B.PTX" }, Eintraege(kp, "listBox_PacProgramme"));
				Assert.Equal(new[] { "C.PTX" }, Eintraege(kp, "listBox_UsbStick"));
			}
		}

		[Fact]
		public void OhneUsbStick_MeldungUndKeinKopieren()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			// This folder does not exist. The USB list then holds only the message line, and the
			// touch copy dialog shows the same text and disables its copy button.
			Form1.VerzeichnisNameUsbStick = UsbOrdner + "\\fehlt";

			Form_KopiereProgramme kp = Oeffne();
			Assert.Equal(new[] { "kein USB-Stick vorhanden !!!" }, Eintraege(kp, "listBox_UsbStick"));
			Assert.Equal(new[] { "A.PNC" }, Eintraege(kp, "listBox_PacProgramme"));
			Assert.False(Feld<Button>(kp, "button_KopiereSelectedVonPacNachUsb").Enabled);

			Form_KopiereTouchBedienOberflaeche touch = new Form_KopiereTouchBedienOberflaeche();
			Assert.Equal("kein USB-Stick vorhanden !!!", Feld<Label>(touch, "label_VerzeichnisUsbStick").Text);
			Assert.False(Feld<Button>(touch, "button_Kopieren").Enabled);
		}

		[Fact]
		public void KeinProgrammAusgewaehlt_Meldung()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Usb("b.pnc"), "b");
			Form_KopiereProgramme kp = Oeffne();
			string[] Texte = new string[3];
			for (int i = 0; i < 3; i++)
			{
				// The copy n is needed because a lambda in a for loop captures the shared i.
				// Without it, all three answers would write to Texte[3].
				int n = i;
				Bei<Form_MessageBoxOK>(m =>
				{
					Texte[n] = Feld<Label>(m, "label_InfoText").Text;
					Klicke(m, "button_OK");
				});
			}

			// Nothing is selected in either list, so each button only shows the OK message and no
			// file is created or removed.
			Klicke(kp, "button_KopiereSelectedVonPacNachUsb");
			Klicke(kp, "button_KopiereSelectedVonUsbNachPac");
			Klicke(kp, "button_Loeschen");

			Assert.Equal(new[] { "Kein Programm ausgwählt", "Kein Programm ausgwählt", "Kein Programm ausgwählt" }, Texte);
			Assert.False(File.Exists(Usb("a.pnc")));
			Assert.False(File.Exists(Pac("B.PNC")));
			Assert.True(File.Exists(Pac("A.PNC")));
		}

		[Fact]
		public void KopiereAusgewaehltesVonPacNachUsb()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("B.PTX"), "N10 G0\rN20 M30\r");
			Form_KopiereProgramme kp = Oeffne();

			Feld<ListBox>(kp, "listBox_PacProgramme").SelectedItem = "B.PTX";
			Klicke(kp, "button_KopiereSelectedVonPacNachUsb");

			// On the way to USB, each "\r" line end becomes "\r\n". Only the selected program is
			// copied, and the USB list is refreshed afterwards.
			Assert.Equal("N10 G0\r\nN20 M30\r\n", File.ReadAllText(Usb("b.ptx")));
			Assert.False(File.Exists(Usb("a.pnc")));
			Assert.Equal(new[] { "B.PTX" }, Eintraege(kp, "listBox_UsbStick"));
		}

		[Fact]
		public void KopiereAlleVonPacNachUsb()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("B.PTX"), "b\r");
			Form_KopiereProgramme kp = Oeffne();

			Klicke(kp, "button_KopiereAlleVonPacNachUsb");

			Assert.Equal("a\r\n", File.ReadAllText(Usb("a.pnc")));
			Assert.Equal("b\r\n", File.ReadAllText(Usb("b.ptx")));
		}

		[Fact]
		public void VonPacNachUsb_VorhandeneDatei_JaNeinAbbrechen()
		{
			// A, B and C already exist on USB, so each of them raises one Yes/No/Cancel question
			// in list order. Yes overwrites A and No keeps B. Cancel at C ends the whole run, so D
			// is not copied even though it has no conflict.
			foreach (string n in new[] { "A", "B", "C", "D" })
				File.WriteAllText(Pac(n + ".PNC"), "neu\r");
			foreach (string n in new[] { "a", "b", "c" })
				File.WriteAllText(Usb(n + ".pnc"), "alt");
			Form_KopiereProgramme kp = Oeffne();
			Bei<Form_MessageBoxYesNoCancel>(m => Klicke(m, "button_Yes"));
			Bei<Form_MessageBoxYesNoCancel>(m => Klicke(m, "button_No"));
			Bei<Form_MessageBoxYesNoCancel>(m => Klicke(m, "button_Cancel"));

			Klicke(kp, "button_KopiereAlleVonPacNachUsb");

			Assert.Equal("neu\r\n", File.ReadAllText(Usb("a.pnc")));
			Assert.Equal("alt", File.ReadAllText(Usb("b.pnc")));
			Assert.Equal("alt", File.ReadAllText(Usb("c.pnc")));
			Assert.False(File.Exists(Usb("d.pnc")));
		}

		[Fact]
		public void VonPacNachUsb_Kommunikationsfehler_AbbrechenOderWeiter()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("B.PNC"), "b\r");
			Form_KopiereProgramme kp = Oeffne();
			// A.PNC is deleted after it was listed, so fetching it fails with command error 1.
			// Abbrechen stops the run before B.
			File.Delete(Pac("A.PNC"));
			string Text = null;
			Bei<Form_AusgabeKommunikationsfehler>(m =>
			{
				Text = Feld<Label>(m, "label_Fehlertext").Text;
				Klicke(m, "button_Abbrechen");
			});
			Klicke(kp, "button_KopiereAlleVonPacNachUsb");
			Assert.Equal("Kommandofehler = 1", Text);
			Assert.False(File.Exists(Usb("b.pnc")));

			// A fresh dialog on the same connection lists A.PNC again.
			File.WriteAllText(Pac("A.PNC"), "a\r");
			kp = new Form_KopiereProgramme();
			File.Delete(Pac("A.PNC"));
			// OK on the error dialog skips A and the run continues, so B still arrives.
			Bei<Form_AusgabeKommunikationsfehler>(m => Klicke(m, "button_OK"));
			Klicke(kp, "button_KopiereAlleVonPacNachUsb");
			Assert.Equal("b\r\n", File.ReadAllText(Usb("b.pnc")));
		}

		[Fact]
		public void KopiereAusgewaehltesVonUsbNachPac()
		{
			File.WriteAllText(Usb("a.pnc"), "a");
			File.WriteAllText(Usb("b.pnc"), "N10 G0\r\nN20 M30\r\n");
			Form_KopiereProgramme kp = Oeffne();

			Feld<ListBox>(kp, "listBox_UsbStick").SelectedItem = "B.PNC";
			Klicke(kp, "button_KopiereSelectedVonUsbNachPac");

			// On the way to the controller, "\r\n" is turned back into "\r", and the PAC list is
			// refreshed.
			Assert.Equal("N10 G0\rN20 M30\r", File.ReadAllText(Pac("B.PNC")));
			Assert.False(File.Exists(Pac("A.PNC")));
			Assert.Equal(new[] { "B.PNC" }, Eintraege(kp, "listBox_PacProgramme"));
		}

		[Fact]
		public void KopiereAlleVonUsbNachPac_FragtBeiVorhandenemNamen()
		{
			File.WriteAllText(Pac("A.PNC"), "alt\r");
			File.WriteAllText(Usb("a.pnc"), "neu\r\n");
			File.WriteAllText(Usb("b.ptx"), "b\r\n");
			Form_KopiereProgramme kp = Oeffne();
			// Only A.PNC collides, so exactly one question opens. No keeps the old A.PNC, while
			// B.PTX is copied without asking.
			Bei<Form_MessageBoxYesNoCancel>(m => Klicke(m, "button_No"));

			Klicke(kp, "button_KopiereAlleVonUsbNachPac");

			Assert.Equal("alt\r", File.ReadAllText(Pac("A.PNC")));
			Assert.Equal("b\r", File.ReadAllText(Pac("B.PTX")));
		}

		[Fact]
		public void Loeschen_NurNachJa()
		{
			File.WriteAllText(Pac("A.PNC"), "a\r");
			File.WriteAllText(Pac("B.PNC"), "b\r");
			Form_KopiereProgramme kp = Oeffne();
			// The first deletion is answered No and the file stays. The second is answered Yes,
			// after which the file is gone and the list drops it.
			Bei<Form_MessageBoxYesNo>(m => Klicke(m, "button_No"));
			Bei<Form_MessageBoxYesNo>(m => Klicke(m, "button_Yes"));

			Feld<ListBox>(kp, "listBox_PacProgramme").SelectedItem = "B.PNC";
			Klicke(kp, "button_Loeschen");
			Assert.True(File.Exists(Pac("B.PNC")));

			Feld<ListBox>(kp, "listBox_PacProgramme").SelectedItem = "B.PNC";
			Klicke(kp, "button_Loeschen");
			Assert.False(File.Exists(Pac("B.PNC")));
			Assert.Equal(new[] { "A.PNC" }, Eintraege(kp, "listBox_PacProgramme"));
		}
	}
}
