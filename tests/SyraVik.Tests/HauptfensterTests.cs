using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELLETRO;
using Xunit;

namespace SyraVik.Tests
{
	/// <summary>Form1 and the dialogs that its menu opens.</summary>
	public class HauptfensterTests : Umgebung
	{
		/// <summary>
		/// After Show, the timer runs and the programs menu stays disabled. One tick fetches the
		/// version, fills the labels, enables the menu and stops the timer.
		/// </summary>
		[Fact]
		public void Start_ZeigtVersionDerSteuerung_UndGibtProgrammeFrei()
		{
			using (Form1 f = new Form1())
			{
				f.Show();
				Assert.True(Feld<Timer>(f, "timer1").Enabled);
				Assert.False(Feld<MenuItem>(f, "menuItem_DatenaustauschProgramme").Enabled);
				Assert.True(Feld<Label>(f, "label_WarteAufVerbindung").Visible);

				Rufe(f, "timer1_Tick");

				// From StandardVersion, "PAC-1", "RAM 512 kByte ", "Seriennummer 000001 " and
				// "PA-CONTROL V1.00" are cut out. The trailing spaces stay, and ", 2026" is
				// dropped.
				Assert.Equal("PAC-1", Feld<Label>(f, "label_PACVersionInfo_PACType").Text);
				Assert.Equal("RAM 512 kByte ", Feld<Label>(f, "label_PACVersionsInfo_RAM").Text);
				Assert.Equal("Seriennummer 000001 ", Feld<Label>(f, "label_PACVersionsInfo_SerNr").Text);
				Assert.Equal("PA-CONTROL V1.00", Feld<Label>(f, "label_PACVersionsInfo_Version").Text);
				Assert.False(Feld<Label>(f, "label_WarteAufVerbindung").Visible);
				Assert.True(Feld<MenuItem>(f, "menuItem_DatenaustauschProgramme").Enabled);
				Assert.False(Feld<Timer>(f, "timer1").Enabled);
			}
		}

		[Fact]
		public void Start_AntwortInTeilen_KurzeAntwort_VerbindungZu()
		{
			// Instead of the stand-in, a controller that sends the version in two parts, a status
			// without its value, and then closes the connection.
			StoppeSteuerung();
			// Port 11000 can be taken over only after StoppeSteuerung has released it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 11000);
			l.Start();
			new System.Threading.Thread(() =>
			{
				using (TcpClient c = l.AcceptTcpClient())
				{
					// Stopping right after the single accept means any later connection is
					// refused.
					l.Stop();
					NetworkStream s = c.GetStream();
					// Each "|" splits the version reply into separate writes. The second reply has
					// ETX directly after STX, so it carries no value.
					foreach (string Antwort in new[] { "\u00010000\u0002" + PAC.Steuerung.StandardVersion.Replace("Serien", "Ser|ien") + "\u0003", "\u00010000\u0002\u0003" })
					{
						int b;
						// Each request ends with EOT (4), so the thread reads up to it before
						// answering. End of stream (-1) also ends the wait.
						do b = s.ReadByte(); while (b != 4 && b >= 0);
						foreach (string Teil in Antwort.Split('|'))
						{
							// The 100 ms gaps make the client read a reply that arrives in several
							// pieces.
							System.Threading.Thread.Sleep(100);
							// The version text is ASCII only, so Teil.Length equals the number of
							// bytes.
							s.Write(Encoding.ASCII.GetBytes(Teil), 0, Teil.Length);
						}
					}
				}
			}) { IsBackground = true }.Start();

			using (Form1 f = Hauptfenster())
			{
				Assert.Equal("Seriennummer 000001 ", Feld<Label>(f, "label_PACVersionsInfo_SerNr").Text);
				Assert.Equal("PA-CONTROL V1.00", Feld<Label>(f, "label_PACVersionsInfo_Version").Text);
				Assert.Equal(0, TcpWithPAC.GetPACStatus());
				Task<int> Verzeichnis = Task.Run(() => TcpWithPAC.GetProgrammVerzeichnis());
				// Once the thread has closed the connection, the directory request must return -1
				// within 5 seconds instead of hanging.
				Assert.True(Verzeichnis.Wait(5000));
				Assert.Equal(-1, Verzeichnis.Result);
			}
		}

		[Fact]
		public void Start_OhneSteuerung_ZeigtDenGrund()
		{
			string Titel = null, Text = null;
			StoppeSteuerung();
			Bei("MessageBoxForm", m =>
			{
				Titel = m.Text;
				// Reads the private field msgbox_text of the message box by reflection, to compare
				// it with TcpWithPAC.FehlerMessage.
				Text = (string)m.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
				m.Close();
			});

			using (Form1 f = new Form1())
			{
				Assert.Equal("Fehler PAC.Verbinde()", Titel);
				Assert.NotEmpty(Text);
				Assert.Equal(TcpWithPAC.FehlerMessage, Text);
			}
		}

		[Fact]
		public void Start_Englisch_UndBeenden()
		{
			// Set before Form1 is built, because "EN" selects the English menu texts.
			Form1.CommandLine = new string[] { "EN" };
			Form1 f = Hauptfenster();
			f.Show();
			Assert.Equal("File", f.menuItem_Datei.Text);
			Assert.Equal("Programs", Feld<MenuItem>(f, "menuItem_DatenaustauschProgramme").Text);

			Feld<MenuItem>(f, "menuItem_DateiBeenden").PerformClick();
			// "Beenden" leaves the main window disposed.
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void Info_ZeigtDieVersion()
		{
			string Text = null;
			Bei<Form_About>(a =>
			{
				Text = Feld<Label>(a, "label_Version").Text;
				Klicke(a, "button_Schliessen");
			});
			using (Form1 f = Hauptfenster())
				Feld<MenuItem>(f, "menuItem_HilfeInfo").PerformClick();
			Assert.Equal("Tool V6.23", Text);
		}

		[Fact]
		public void Tool_WechseltDasUsbVerzeichnis()
		{
			Directory.CreateDirectory(UsbOrdner + "\\unter");
			Bei<Form_ToolsEinstellungen>(t =>
			{
				Klicke(t, "button_VerzeichnisUsbStickeinstellen");
				Assert.Equal("USB:" + UsbOrdner + "\\unter", Feld<Label>(t, "label_VerzeichnisUsbStick").Text);
				Klicke(t, "button_Schliessen");
			});
			Bei<Form_WechsleVerzeichnis>(w =>
			{
				// Selecting "unter" and pressing Enter moves into it; "Übernehmen" then returns it
				// as the new directory.
				Feld<ListBox>(w, "listBox1").SelectedItem = "unter";
				Klicke(w, "button_Enter");
				Klicke(w, "button_Uebernehmen");
			});

			using (Form1 f = Hauptfenster())
			{
				Form1.VerzeichnisNameUsbStick = UsbOrdner;
				Feld<MenuItem>(f, "menuItem_EinstellungenTool").PerformClick();
				Assert.Equal(UsbOrdner + "\\unter", Form1.VerzeichnisNameUsbStick);
				Assert.Equal(" USB:" + UsbOrdner + "\\unter", Feld<StatusBar>(f, "statusBar_MainProjektVerzeichnis").Text);
			}
		}

		[Fact]
		public void Tastatur_StartetDasUmschaltprogramm()
		{
			using (Form1 f = Hauptfenster())
			{
				Bei<Form_ExterneTastaturAufDeutschEnglisch>(t => Klicke(t, "button_Deutsch"));
				Feld<MenuItem>(f, "menuItem_EinstellungenTastatur").PerformClick();
				// The layout is checked through setxkbmap, so this test needs that program and an
				// X display.
				Assert.Contains("de", Tastatur());

				Bei<Form_ExterneTastaturAufDeutschEnglisch>(t => Klicke(t, "button_Englisch"));
				Feld<MenuItem>(f, "menuItem_EinstellungenTastatur").PerformClick();
				Assert.Contains("us", Tastatur());
			}
		}

		static string Tastatur()
		{
			Process p = Process.Start(new ProcessStartInfo("setxkbmap", "-query") { UseShellExecute = false, RedirectStandardOutput = true });
			string Ausgabe = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			// Starts the result at "layout:", so the rules and model lines cannot satisfy the
			// Contains checks.
			return Ausgabe.Substring(Ausgabe.IndexOf("layout:"));
		}

		[Fact]
		public void Touch_KopiertDieDateienDesUsbSticks()
		{
			string Ziel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "touch.txt");
			File.WriteAllText(UsbOrdner + "\\touch.txt", "Oberflaeche");
			Bei<Form_KopiereTouchBedienOberflaeche>(t => Klicke(t, "button_Kopieren"));
			Bei<Form_MessageBoxYesNo>(m => Klicke(m, "button_Yes"));
			try
			{
				using (Form1 f = Hauptfenster())
				{
					Form1.VerzeichnisNameUsbStick = UsbOrdner;
					// menuItem2 opens the touch copy dialog.
					Feld<MenuItem>(f, "menuItem2").PerformClick();
				}
				Assert.Equal("Oberflaeche", File.ReadAllText(Ziel));
			}
			finally
			{
				// The copy lands in the test's own base directory, so it is removed even when the
				// assertion fails.
				File.Delete(Ziel);
			}
		}
	}
}
