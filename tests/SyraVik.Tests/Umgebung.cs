using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VELLETRO;
using Xunit;

// TcpWithPAC, the port and Form1's settings are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyraVik.Tests
{
	/// <summary>
	/// For each test: the controller stand-in (stubs/PAC) with an empty program folder, a fresh
	/// USB folder in the backslash form the program uses, Form1's settings at their start values,
	/// and answers for the modal dialogs that the test expects.
	/// </summary>
	public abstract class Umgebung : IDisposable
	{
		static TcpListener steuerung;
		protected static readonly string PacOrdner = Path.Combine(Path.GetTempPath(), "SyraVikPac");
		protected readonly string UsbOrdner = "\\tmp\\SyraVikUsb" + Guid.NewGuid().ToString("N");

		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
		readonly List<Form> beantwortet = new List<Form>();
		readonly Dictionary<string, Queue<Action<Form>>> antworten = new Dictionary<string, Queue<Action<Form>>>();
		readonly List<string> unerwartet = new List<string>();

		protected Umgebung()
		{
			if (Directory.Exists(PacOrdner))
				Directory.Delete(PacOrdner, true);
			Directory.CreateDirectory(PacOrdner);
			Directory.CreateDirectory(UsbOrdner);
			StarteSteuerung();

			Form1.CommandLine = new string[] { "DE" };
			Form1.BedienerSprache = Form1.SprachenType.DEUTSCH;
			Form1.DefinitionPACProgrammType = Form1.PACProgrammType.ALLE;
			Form1.DisplayType = Form1.EnumDisplayType.TP35;
			Form1.VerzeichnisNameUsbStick = UsbOrdner;

			timer.Tick += Beantworte;
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
			try { TcpWithPAC.Trenne(); } catch (NullReferenceException) { }
			Directory.Delete(UsbOrdner, true);
			Assert.Empty(unerwartet);
			Assert.Empty(antworten.Keys);
		}

		protected static void StarteSteuerung()
		{
			if (steuerung != null)
				return;
			steuerung = PAC.Steuerung.Starte();
			TcpListener listener = steuerung;
			new Thread(() => PAC.Steuerung.Bediene(listener, PacOrdner, PAC.Steuerung.StandardVersion)) { IsBackground = true }.Start();
		}

		protected static void StoppeSteuerung()
		{
			steuerung.Stop();
			steuerung = null;
		}

		protected static void Verbinde()
		{
			Assert.True(TcpWithPAC.Verbinde(IPAddress.Parse("127.0.0.1")), TcpWithPAC.FehlerMessage);
		}

		/// <summary>
		/// Form1 as it starts: connected, and its one-shot timer has asked for the version. (Its
		/// timer is in no container, so a form left with the timer on would tick in later tests.)
		/// </summary>
		protected static Form1 Hauptfenster()
		{
			Form1 f = new Form1();
			Rufe(f, "timer1_Tick");
			return f;
		}

		/// <summary>The next dialog of this type (class name) that opens gets this answer.</summary>
		protected void Bei(string Typ, Action<Form> Antwort)
		{
			if (!antworten.ContainsKey(Typ))
				antworten[Typ] = new Queue<Action<Form>>();
			antworten[Typ].Enqueue(Antwort);
		}

		protected void Bei<T>(Action<T> Antwort) where T : Form
		{
			Bei(typeof(T).Name, f => Antwort((T)f));
		}

		void Beantworte(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				string Typ = f.GetType().Name;
				if (!f.Visible || beantwortet.Contains(f))
					continue;
				if (!antworten.ContainsKey(Typ))
				{
					// A modal dialog that the test does not expect is closed, and the test fails.
					if (f.Modal)
					{
						beantwortet.Add(f);
						unerwartet.Add(Typ + " " + f.Text);
						f.Close();
					}
					continue;
				}
				beantwortet.Add(f);
				Action<Form> Antwort = antworten[Typ].Dequeue();
				if (antworten[Typ].Count == 0)
					antworten.Remove(Typ);
				// Posted, so that a dialog that the answer opens is answered too: a tick does not
				// come again while its handler runs.
				f.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						Antwort(f);
					}
					catch (Exception ex)
					{
						unerwartet.Add(ex.ToString());
						f.Close();
					}
				});
			}
		}

		protected static T Feld<T>(object o, string Name)
		{
			return (T)o.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Clicks a button of a form as the user does: its Click handlers run.</summary>
		protected static void Klicke(object o, string Button)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Feld<Button>(o, Button), new object[] { EventArgs.Empty });
		}

		protected static void Rufe(object o, string Methode)
		{
			o.GetType().GetMethod(Methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
		}

		protected static string[] Eintraege(object o, string ListBox)
		{
			ListBox l = Feld<ListBox>(o, ListBox);
			string[] e = new string[l.Items.Count];
			l.Items.CopyTo(e, 0);
			return e;
		}
	}
}
