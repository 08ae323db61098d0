// Stand-in for the machine controller (PAC), a device that these machines lack. It listens on
// 127.0.0.1:11000, serves one connection after another and keeps the part programs as files in
// the folder named on its command line:  mono PAC.exe FOLDER ["VERSION TEXT"]
// It answers the commands that VELLETRO.TcpWithPAC sends: 1000 version text, 1103 program
// directory, 1101 program text, 0102 delete, 0100 + 0101 upload. A missing program answers
// 0001, an unknown command 0002.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PAC
{
	public static class Steuerung
	{
		public const string StandardVersion = "PAC-1 BOOT V1.00 RAM 512 kByte Seriennummer 000001 CPU-H V1.00 PA-CONTROL V1.00, 2026";

		// One byte is one character, both ways, as TcpWithPAC sends them.
		static readonly Encoding Zeichensatz = Encoding.GetEncoding(28591);

		static void Main(string[] args)
		{
			Bediene(Starte(), args[0], args.Length > 1 ? args[1] : StandardVersion);
		}

		public static TcpListener Starte()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 11000);
			listener.Start();
			return listener;
		}

		/// <summary>
		/// Serves one connection after another until the listener is stopped.
		/// </summary>
		public static void Bediene(TcpListener listener, string Ordner, string Version)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				using (client)
				{
					NetworkStream stream = client.GetStream();
					string Upload = null;
					string Anfrage;
					try
					{
						while ((Anfrage = Lies(stream)) != null)
						{
							byte[] Antwort = Zeichensatz.GetBytes(Antworte(Anfrage, Ordner, Version, ref Upload));
							stream.Write(Antwort, 0, Antwort.Length);
						}
					}
					catch (IOException)
					{
					}
				}
			}
		}

		// One request: SOH, four characters of command, STX, [text], ETX, "00", EOT.
		static string Lies(Stream stream)
		{
			MemoryStream Puffer = new MemoryStream();
			int b;
			while ((b = stream.ReadByte()) != 4)
			{
				if (b < 0)
					return null;
				Puffer.WriteByte((byte)b);
			}
			return Zeichensatz.GetString(Puffer.ToArray());
		}

		static string Antworte(string Anfrage, string Ordner, string Version, ref string Upload)
		{
			if (Anfrage.Length < 6)
				return Quittung("0002", "");
			string Kommando = Anfrage.Substring(1, 4);
			int Ende = Anfrage.LastIndexOf('\u0003');
			string Text = Anfrage.Substring(6, (Ende < 6 ? Anfrage.Length : Ende) - 6);
			string Datei = Path.Combine(Ordner, Text);

			switch (Kommando)
			{
				case "1000":
					return Quittung("0000", Version);
				case "1103":
					StringBuilder Verzeichnis = new StringBuilder();
					string[] Dateien = Directory.GetFiles(Ordner);
					Array.Sort(Dateien, StringComparer.Ordinal);
					foreach (string d in Dateien)
						Verzeichnis.Append(Path.GetFileName(d) + "," + new FileInfo(d).Length + ";");
					return Quittung("0000", Verzeichnis.ToString());
				case "1101":
					if (!File.Exists(Datei))
						return Quittung("0001", "");
					return Quittung("0000", Zeichensatz.GetString(File.ReadAllBytes(Datei)));
				case "0102":
					if (!File.Exists(Datei))
						return Quittung("0001", "");
					File.Delete(Datei);
					return Quittung("0000", "");
				case "0100":
					Upload = Text;
					return Quittung("0000", "");
				case "0101":
					if (Upload == null)
						return Quittung("0002", "");
					File.WriteAllBytes(Path.Combine(Ordner, Upload), Zeichensatz.GetBytes(Text));
					Upload = null;
					return Quittung("0000", "");
				default:
					return Quittung("0002", "");
			}
		}

		// Reply: SOH, four digits of acknowledgement, STX, text, ETX.
		static string Quittung(string Wert, string Text)
		{
			return "\u0001" + Wert + "\u0002" + Text + "\u0003";
		}
	}
}
