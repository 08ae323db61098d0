/*
 * Exchanges framed text commands with a controller over one static TCP connection. Verbinde opens
 * the connection, each public command method writes a request and reads until the reply contains
 * ETX (0x03), and Trenne closes it. A request is SOH, a four-character command code, STX, an
 * optional name, ETX, "00" and EOT. Replies are parsed for a four-digit acknowledge code at
 * positions 1 to 4 and a payload from position 6. All state is static and shared: Senden,
 * Empfangen and ByteBuffer are overwritten by every exchange, so only one command may run at a
 * time, and the result fields hold the last reply only. A program fetched by LadeProgrammAusDerPAC
 * lands in DateiBuffer with CR LF line ends, and SendeProgrammAnPAC sends DateiBuffer back with
 * the LF removed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Net;
using System.Net.Sockets;


namespace VELLETRO
{
    //###################################################################################
    class TcpWithPAC
    {
        //###############################################################################
        const int MAX_PROGRAMM_LAENGE = (50000 * 10);

        //###############################################################################
        const string WinPAC_CmdSendeVersionsInfo_1000 = "\u00011000\u0002\u000300\u0004";

        //###############################################################################
        const string WinPAC_CmdInitSendeProgramm_0100 = "\u00010100\u0002"; // mit Kennung

        const string WinPAC_CmdSendeProgramm_0101 = "\u00010100\u0002"; // mit Kenn

        //###############################################################################
        const string WinPAC_CmdHoleProgramm_1101 = "\u00011101\u0002"; // mit Kennung

        //###############################################################################
        const string WinPAC_CmdLoescheProgramm_0102 = "\u00010102\u0002"; // mit Kennung

        //###############################################################################
        const string WinPAC_CmdGetProgrammVerzeichnis_1103 = "\u00011103\u0002\u000300\u0004";

        //###############################################################################
        const string WinPAC_CmdSendeSyntaxFehlerString_1104 = "\u00011104\u0002\u000300\u0004";

        //###############################################################################
        const string WinPAC_CmdGetStatus_190B = "\u0001190B\u0002\u000300\u0004";

        //###############################################################################
        const string WinPAC_CmdSetDownloadUngueltig_1101 = "";

        //###############################################################################
        static TcpClient tcpPAC;
        /// <summary>
        /// Stream of the current connection; Verbinde sets it, and every write and read uses it.
        /// </summary>
        static System.IO.Stream tcpStream;
        static System.Net.IPAddress ipAdresse;
        /// <summary>
        /// Text of the last caught exception. It is set on failure and never cleared on success, so
        /// it is meaningful only after a false or -1 result.
        /// </summary>
        public static string FehlerMessage = "";
        //###############################################################################
        public static byte[] ByteBuffer = new byte[(MAX_PROGRAMM_LAENGE + 1000)];
        /// <summary>
        /// Holds the characters of the last request. MacheSendeUndEmpfangStandardCmd replaces it
        /// with Senden.ToCharArray(), so afterwards its length is the request length, not the size
        /// allocated here.
        /// </summary>
        public static Char[] CharBuffer = new Char[(MAX_PROGRAMM_LAENGE + 1000)];
        // doppelt: jedes '\r' des Programms wird zu "\r\n"
        public static Char[] DateiBuffer = new Char[(2 * MAX_PROGRAMM_LAENGE + 1000)];
        /// <summary>
        /// Number of valid characters in DateiBuffer, not counting the terminating zero.
        /// </summary>
        public static int DateiBufferAnzahlZeichen;
        /// <summary>
        /// Request frame built by a command method and sent by MacheSendeUndEmpfangStandardCmd.
        /// </summary>
        static string Senden;
        /// <summary>
        /// Whole reply collected over all reads of one exchange, decoded one byte per character.
        /// </summary>
        static string Empfangen;

        /// <summary>
        /// Acknowledge code of the last reply, or -1 when the exchange threw. LadeProgrammAusDerPAC
        /// and GetProgrammVerzeichnis treat 0 as success.
        /// </summary>
        public static int lCmdQuittung;
        /// <summary>
        /// Set by GetIntQuittungsWert, which GetPACStatus calls.
        /// </summary>
        public static int lQuittungsWert;
        /// <summary>
        /// Set by GetStringQuittung to the text between position 6 and the first ETX.
        /// </summary>
        public static string StringQuittung;

        //###############################################################################
        public static bool Verbinde(System.Net.IPAddress AdresseIP)
        {
            ipAdresse = AdresseIP;
            try
            {
                // Any previous client is closed before a new one replaces it, so calling Verbinde
                // again reconnects rather than leaving the old socket open.
                if (tcpPAC != null)
                {
                    tcpPAC.Close();
                }
                tcpPAC = new TcpClient();
                // Sized above MAX_PROGRAMM_LAENGE so that a whole program frame fits in the
                // socket's send buffer.
                tcpPAC.SendBufferSize = (MAX_PROGRAMM_LAENGE + 10000);
                tcpPAC.Connect(AdresseIP, 11000);
                tcpStream = tcpPAC.GetStream();
                // eine Steuerung, die nicht antwortet, ist nach 10 s ein Fehler
                tcpStream.ReadTimeout = 10000;
                return true;
            }
            catch (ArgumentNullException e)
            {
                FehlerMessage = e.Message;
                return false;
            }
            catch (SocketException e)
            {
                tcpPAC.Close();
                FehlerMessage = e.Message;
                return false;
            }
            catch (ObjectDisposedException e)
            {
                FehlerMessage = e.Message;
                return false;
            }
        }

        //###############################################################################
        public static bool Trenne()
        {
            tcpPAC.Close();
            return true;
        }

        //###############################################################################
        //###############################################################################
        //###############################################################################
        // private

        //###############################################################################
        static int GetCmdQuittung()
        {
            int Quittung = 0;
            int Teilzahl;
            char ch;

            // Each of the four characters contributes its low four bits as one hex digit, high
            // digit first. A reply starting SOH "0123" gives 0x0123 = 291, and "0000" gives 0. A
            // reply shorter than five characters throws here, which the callers catch as -1.
            ch = Empfangen[1];
            Teilzahl = ch & 0x0F;
            Quittung += Teilzahl << 12;

            ch = Empfangen[2];
            Teilzahl = ch & 0x0F;
            Quittung += Teilzahl << 8;

            ch = Empfangen[3];
            Teilzahl = ch & 0x0F;
            Quittung += Teilzahl << 4;

            ch = Empfangen[4];
            Teilzahl = ch & 0x0F;
            Quittung += Teilzahl;

            return Quittung;
        }

        //###############################################################################
        static int MacheSendeUndEmpfangStandardCmd()
        {
            int i;
            int Empfangszahl = 0;
            bool Schleifenende = false;
            // Code page 28591 (ISO-8859-1) maps bytes 0 to 255 onto the characters of the same
            // value, which inverts the (byte) casts used when sending.
            Encoding Coder = Encoding.GetEncoding(28591); // ein Byte je Zeichen, wie gesendet

            Empfangen = "";
            try
            {
                CharBuffer = Senden.ToCharArray();

                for (i = 0; i < (CharBuffer.Length); i++)
                {
                    // Each character is cast to one byte, so only characters up to 0xFF are sent
                    // unchanged.
                    ByteBuffer[i] = (byte)CharBuffer[i];
                }
                // The zero after the request is not sent, because Write stops at
                // CharBuffer.Length.
                ByteBuffer[CharBuffer.Length] = 0;

                tcpStream.Write(ByteBuffer, 0, CharBuffer.Length);

                // lesen, bis die Antwort mit ETX endet oder die Steuerung die Verbindung schliesst
                while (Schleifenende != true)
                {
                    // Each read goes to the start of ByteBuffer and overwrites the request bytes.
                    // The reply text is collected in Empfangen, not in the buffer.
                    Empfangszahl = tcpStream.Read(ByteBuffer, 0, MAX_PROGRAMM_LAENGE);
                    Empfangen += Coder.GetString(ByteBuffer, 0, Empfangszahl);
                    // The loop ends at the first ETX anywhere in the collected reply, or when Read
                    // returns 0 because the peer closed the connection; in that case the reply may
                    // be incomplete.
                    if (Empfangszahl == 0 || Empfangen.IndexOf((char)3) >= 0)
                    {
                        Schleifenende = true;
                    }
                }
                lCmdQuittung = GetCmdQuittung();
            }
            catch (Exception e)
            {
                FehlerMessage = e.Message;
                lCmdQuittung = -1;
            }
            return (lCmdQuittung);
        }

        //###############################################################################
        static int GetIntQuittungsWert()
        {
            int lQuittungswert = 0;
            int Teilzahl;
            char ch;

            // Parsing needs positions 6 to 13, so a reply shorter than 14 characters yields 0.
            if (Empfangen.Length < 14)
            {
                lQuittungsWert = 0;
                return (0);
            }

            // Eight digits, high first, form a 32-bit value, so "00000100" gives 0x100 = 256. A
            // first digit of 8 or more sets the sign bit and makes the result negative.
            ch = Empfangen[6];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 28;

            ch = Empfangen[7];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 24;

            ch = Empfangen[8];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 20;

            ch = Empfangen[9];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 16;

            ch = Empfangen[10];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 12;

            ch = Empfangen[11];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 8;

            ch = Empfangen[12];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl << 4;

            ch = Empfangen[13];
            Teilzahl = ch & 0x0F;
            lQuittungswert += Teilzahl;

            lQuittungsWert = lQuittungswert;
            return (lQuittungswert);
        }

        //###############################################################################
        // analyise Quittung vom PAC
        static int GetStringQuittung()
        {
            // The payload runs from position 6 up to the first ETX; without an ETX, StringQuittung
            // stays empty. The return value is always 0.
            int Stringende = Empfangen.IndexOf((char)3, 0);

            StringQuittung = "";
            if (Stringende >= 0)
            {
                StringQuittung = Empfangen.Substring(6, (Stringende - 6));
            }
            return (0);
        }

        //###############################################################################
        //###############################################################################
        //###############################################################################
        public static int GetPACVersionsInfo()
        {
            Senden = WinPAC_CmdSendeVersionsInfo_1000;

            // The acknowledge code is left in lCmdQuittung and returned below, and the version
            // text ends up in StringQuittung.
            MacheSendeUndEmpfangStandardCmd();
            GetStringQuittung();

            return (lCmdQuittung);
        }

        //###############################################################################
        public static int GetPACStatus()
        {
            Senden = WinPAC_CmdGetStatus_190B;

            MacheSendeUndEmpfangStandardCmd();
            // The status value is left in lQuittungsWert.
            GetIntQuittungsWert();

            return (lCmdQuittung);
        }

        //###############################################################################
        public static int GetSyntaxFehlerString()
        {
            Senden = WinPAC_CmdSendeSyntaxFehlerString_1104;
                        
            MacheSendeUndEmpfangStandardCmd();
            GetStringQuittung();

            return (lCmdQuittung);
        }

        //###############################################################################
        static int KopiereProgrammNachDateiBuffer()
        {
            // Copies the text between the first STX and the first ETX. If either is missing,
            // DateiBuffer and DateiBufferAnzahlZeichen keep their previous contents.
            int Anfang = Empfangen.IndexOf((char)2, 0);
            int Ende = Empfangen.IndexOf((char)3, 0);
            int Zielindex = 0;
            char Zeichen;

            if (Anfang >= 0 && Ende >= 0)
            {
                Anfang = Anfang + 1;
                for (int i = Anfang; i < Ende; i++)
                {
                    Zeichen = Empfangen[i];
                    // CR becomes CR LF, so the reply text "A\rB" is stored as "A\r\nB" and
                    // DateiBufferAnzahlZeichen becomes 4. This doubling is why DateiBuffer is
                    // twice MAX_PROGRAMM_LAENGE long.
                    if (Zeichen == '\r')
                    {
                        DateiBuffer[Zielindex++] = Zeichen;
                        DateiBuffer[Zielindex++] = '\n';
                    }
                    else
                    {
                        DateiBuffer[Zielindex++] = Zeichen;
                    }
                }
                // A zero is written after the last character, and it is not counted.
                DateiBuffer[Zielindex] = (char)0;
                DateiBufferAnzahlZeichen = Zielindex;
            }
            return (0);
        }

        //###############################################################################
        public static int GetProgrammVerzeichnis()
        {
            Senden = WinPAC_CmdGetProgrammVerzeichnis_1103;
               
            MacheSendeUndEmpfangStandardCmd();
            GetStringQuittung();
            // A non-zero acknowledge is retried once with the same request, and the second result
            // is returned whatever it is.
            if (lCmdQuittung != 0)
            {
                Senden = WinPAC_CmdGetProgrammVerzeichnis_1103;

                MacheSendeUndEmpfangStandardCmd();
                GetStringQuittung();
            }

            return (lCmdQuittung);
        }

        //###############################################################################
        public static int LadeProgrammAusDerPAC(string NameMitKennung)
        {
            // The request is the command prefix, the given name, then ETX "00" EOT, giving SOH
            // "1101" STX name ETX "00" EOT.
            Senden = WinPAC_CmdHoleProgramm_1101;
            Senden += NameMitKennung;
            Senden += "\u000300\u0004";
            
            // The program is copied only on acknowledge 0; otherwise DateiBuffer keeps what it
            // held before.
            if (MacheSendeUndEmpfangStandardCmd() == 0)
            {
                KopiereProgrammNachDateiBuffer();
            }
            return (lCmdQuittung);
        }

        //###############################################################################
        public static int LoescheProgrammInDerPAC(string NameMitKennung)
        {
            Senden = WinPAC_CmdLoescheProgramm_0102;
            Senden += NameMitKennung;
            Senden += "\u000300\u0004";
            
            MacheSendeUndEmpfangStandardCmd();
            return (lCmdQuittung);
        }

        //###############################################################################
        public static int InitiiereSendeProgrammAnPAC(string NameMitKennung)
        {
            Senden = WinPAC_CmdInitSendeProgramm_0100;
            Senden += NameMitKennung;
            Senden += "\u000300\u0004";

            MacheSendeUndEmpfangStandardCmd();
            return (lCmdQuittung);
        }

        //###############################################################################
        public static int SendeProgrammAnPAC()
        {
            try
            {
                int ByteAnzahl;
                int Index = 0;
                char BufferZeichen;


                // The frame header is written byte by byte: SOH, command code "0101", STX.
                ByteBuffer[Index++] = 1;
                ByteBuffer[Index++] = (byte)'0';
                ByteBuffer[Index++] = (byte)'1';
                ByteBuffer[Index++] = (byte)'0';
                ByteBuffer[Index++] = (byte)'1';
                ByteBuffer[Index++] = 2; // BeginFile

                // kopiere Datei nach Index pos
                for (int i = 0; i < DateiBufferAnzahlZeichen; i++)
                {
                    BufferZeichen = DateiBuffer[i];
                    // LF characters are dropped, which undoes the CR to CR LF expansion done on
                    // loading, so "A\r\nB" goes out as "A\rB".
                    if (BufferZeichen == '\n')
                    {
                        //BufferZeichen für PAC nicht nötig
                    }
                    else
                    {
                        ByteBuffer[Index++] = (byte)BufferZeichen;
                    }
                }

                // Trailer ETX, "00", EOT, as in the other requests. The zero written after it is
                // not sent, because Write stops at Index.
                ByteBuffer[Index++] = 3; // Endfile           
                ByteBuffer[Index++] = (byte)'0';
                ByteBuffer[Index++] = (byte)'0';
                ByteBuffer[Index++] = 4;

                ByteBuffer[Index] = 0; // damit am Ende ein string steht

                tcpStream.Write(ByteBuffer, 0, Index);
                System.Threading.Thread.Sleep(5);
                Encoding Coder = Encoding.GetEncoding(28591); // ein Byte je Zeichen, wie gesendet
                Empfangen = "";
                // Same read rule as MacheSendeUndEmpfangStandardCmd: reads until an ETX arrives or
                // the peer closes.
                do
                {
                    ByteAnzahl = tcpStream.Read(ByteBuffer, 0, MAX_PROGRAMM_LAENGE);
                    Empfangen += Coder.GetString(ByteBuffer, 0, ByteAnzahl);
                }
                while (ByteAnzahl > 0 && Empfangen.IndexOf((char)3) < 0);
               
                lCmdQuittung = GetCmdQuittung();
            }
            catch (Exception e)
            {
                FehlerMessage = e.Message;
                lCmdQuittung = -1;
            }
            return (lCmdQuittung);
        }



    }

}
