/*
 * These tests cover the folder dialog as the copy dialog opens it and the creation of new folders.
 * Selecting "..." moves up and selecting a folder name moves down. Uebernehmen stores the folder
 * in Form1.VerzeichnisNameUsbStick and relists the USB side, while Abbrechen keeps the old value.
 * A folder that disappears in the meantime only raises a message box.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SyraVik.Tests
{
	/// <summary>Form_WechsleVerzeichnis as the Programs dialog opens it, and a new folder.</summary>
	public class VerzeichnisTests : Umgebung
	{
		/// <summary>
		/// An entry takes effect only when Enter is pressed after selecting it.
		/// </summary>
		static void Waehle(Form w, string Eintrag)
		{
			Feld<ListBox>(w, "listBox1").SelectedItem = Eintrag;
			Klicke(w, "button_Enter");
		}

		[Fact]
		public void WechsleVerzeichnis_RunterHochUndUebernehmen()
		{
			Directory.CreateDirectory(UsbOrdner + "\\unter");
			File.WriteAllText(UsbOrdner + "\\unter\\u.pnc", "u");
			Verbinde();
			Form_KopiereProgramme kp = new Form_KopiereProgramme();
			// The answer runs while the folder dialog is modal. The path box shows "USB:" followed
			// by the current folder after each move.
			Bei<Form_WechsleVerzeichnis>(w =>
			{
				Assert.Equal(new[] { "...", "unter" }, Eintraege(w, "listBox1"));
				Waehle(w, "unter");
				Assert.Equal("USB:" + UsbOrdner + "\\unter", Feld<TextBox>(w, "textBox_AktuellesVerzeichnis").Text);
				Waehle(w, "...");
				Assert.Equal("USB:" + UsbOrdner, Feld<TextBox>(w, "textBox_AktuellesVerzeichnis").Text);
				Waehle(w, "unter");
				Klicke(w, "button_Uebernehmen");
			});
			Klicke(kp, "button_VerzeichnisUsbStickeinstellen");
			Assert.Equal(UsbOrdner + "\\unter", Form1.VerzeichnisNameUsbStick);
			Assert.Equal(new[] { "U.PNC" }, Eintraege(kp, "listBox_UsbStick"));

			Bei<Form_WechsleVerzeichnis>(w =>
			{
				Waehle(w, "...");
				Klicke(w, "button_Abbrechen");
			});
			Klicke(kp, "button_VerzeichnisUsbStickeinstellen");
			Assert.Equal(UsbOrdner + "\\unter", Form1.VerzeichnisNameUsbStick);

			// A folder removed while the dialog lists it: a message, and the dialog stays where it was.
			Directory.CreateDirectory(UsbOrdner + "\\unter\\weg");
			// "weg" is listed and then deleted before it is chosen, so the chosen folder is
			// rejected and the setting stays at "unter".
			Bei<Form_WechsleVerzeichnis>(w =>
			{
				Directory.Delete(UsbOrdner + "\\unter\\weg");
				Waehle(w, "weg");
				Klicke(w, "button_Uebernehmen");
			});
			Bei("MessageBoxForm", m => m.Close());
			Klicke(kp, "button_VerzeichnisUsbStickeinstellen");
			Assert.Equal(UsbOrdner + "\\unter", Form1.VerzeichnisNameUsbStick);
		}

		[Fact]
		public void NeuesVerzeichnis_OkLegtAn_AbbrechenNicht()
		{
			// Built directly with a start folder, which needs no controller connection.
			Form_WechsleVerzeichnis w = new Form_WechsleVerzeichnis(UsbOrdner);
			// The two answers are used in order: OK creates "neu", and Abbrechen with the name
			// "nicht" creates nothing.
			Bei<Form_NeuesVerzeichnissAnlegen>(n =>
			{
				Feld<TextBox>(n, "textBox_Verzeichnisname").Text = "neu";
				Klicke(n, "button_OK");
			});
			Bei<Form_NeuesVerzeichnissAnlegen>(n =>
			{
				Feld<TextBox>(n, "textBox_Verzeichnisname").Text = "nicht";
				Klicke(n, "button_Abbrechen");
			});

			Klicke(w, "button_VerzeichnisAnlegen");
			Klicke(w, "button_VerzeichnisAnlegen");

			Assert.True(Directory.Exists(UsbOrdner + "\\neu"));
			Assert.False(Directory.Exists(UsbOrdner + "\\nicht"));
			Assert.Contains("neu", Eintraege(w, "listBox1"));

			// The folder removed while the new name is asked for: a message, no crash.
			w = new Form_WechsleVerzeichnis(UsbOrdner + "\\neu");
			// The start folder is removed while the name dialog is open. Abbrechen still leads to
			// a MessageBoxForm, and Dispose fails the test if that queued answer goes unused.
			Bei<Form_NeuesVerzeichnissAnlegen>(n =>
			{
				Directory.Delete(UsbOrdner + "\\neu");
				Klicke(n, "button_Abbrechen");
			});
			Bei("MessageBoxForm", m => m.Close());
			Klicke(w, "button_VerzeichnisAnlegen");
		}
	}
}
