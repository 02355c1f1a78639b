/*
 * Base for a serial meter driver using the IEC-style optical exchange: a request frame
 * "/?address!" CR LF, an ACK frame that selects baud and mode, data blocks checked by an XOR block
 * check character, and a break frame. Instance members are virtual hooks whose base versions do
 * nothing, while the static helpers build frames, convert baud codes and parse replies. A reply's
 * baud character can be fed to SwitchBauduKarakterdenInteCevir, and ParametrelerdenSabitHiziBul
 * turns a fixed rate back into the character that AcknowledgementMessageYarat puts in its frame.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;

namespace ReadY
{
    class IECDriver
    {
        public enum ACKTipi : int
        {
            /// <summary>
            /// AcknowledgementMessageYarat writes '0' for Standart and '1' for Profil; MakelEndeks,
            /// like any other value, gets '7'.
            /// </summary>
            Standart, Profil, MakelEndeks

        }
        #region Variables
        public const char SOH = (char)0x01, STX = (char)0x02, ETX = (char)0x03, ACK = (char)0x06, CR = (char)0x0D, LF = (char)0x0A;
        /// <summary>
        /// Starts at 300, the same rate that the baud helpers fall back to for unknown codes.
        /// </summary>
        public int bulunanBaudRate = 300;
        #endregion



        #region Methods

        #region Public Methods
        public virtual void SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        { }

        public virtual void SayaclaBaglantiyiKes(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        { }

        /// <summary>
        /// The base version returns an empty string and sends nothing.
        /// </summary>
        public virtual string IlkSorguYolla(string adres)
        {
            return "";
        }
        public virtual object IlkCevapOnaylama(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            return "";
        }

        /// <summary>
        /// The base version returns false and leaves cevaplar untouched.
        /// </summary>
        public virtual bool YukProfiliSor(int kacGunGeriye, DateTime OkumaBaslamaTarihi, ref List<YukProfiliKaydi> cevaplar)
        { 
            return false; 
        }

        public virtual bool HaberlesmeyiSonlandir() { return false; }

        #endregion


        #region Public Static Methods

        /// <summary>
        /// The integer and fraction parts are parsed separately, and anything after a second
        /// separator (such as a unit after '*') is ignored; "-12.5" gives -12 and 5/10, and the
        /// leading '-' makes it -12 - 0.5 = -12.5, while "3,25*kWh" gives 3 + 25/100 = 3.25.
        /// </summary>
        public static double SayiyaCevir(string deger)
        {

            string[] arr1 = deger.Split(new char[] { '.', ',', '*' });
            double val1 = System.Convert.ToDouble(arr1[0]);
            double val2 = arr1.Length > 1 ? System.Convert.ToDouble(arr1[1]) / System.Math.Pow(10, arr1[1].Length) : 0;

            return arr1[0].StartsWith("-") ? val1 - val2 : val1 + val2;


        }

        /// <summary>
        /// Reads only uppercase hex digits; lowercase letters and any other character map to 0, the
        /// same as '0'.
        /// </summary>
        public static int SayiyaCevir(char deger)
        {
            switch (deger)
            {
                case '0':
                    return 0;
                case '1':
                    return 1;
                case '2':
                    return 2;
                case '3':
                    return 3;
                case '4':
                    return 4;
                case '5':
                    return 5;
                case '6':
                    return 6;
                case '7':
                    return 7;
                case '8':
                    return 8;
                case '9':
                    return 9;
                case 'A':
                    return 10;
                case 'B':
                    return 11;
                case 'C':
                    return 12;
                case 'D':
                    return 13;
                case 'E':
                    return 14;
                case 'F':
                    return 15;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the text between the first '(' and the next parenthesis, so
        /// "1.8.0(00123.45*kWh)" yields "00123.45*kWh"; input with no parenthesis leaves Split a
        /// single element, and indexing [1] throws.
        /// </summary>
        public static string ParantezIciAl(char[] cevap)
        {
            string cevapstr = "";
            for (int i = 0; i < cevap.Length; i++)
                cevapstr += System.Convert.ToString(cevap[i]);
            char[] delimiterChars = { '(', ')' };
            string[] arr1 = cevapstr.Split(delimiterChars);
            return arr1[1];
        }

        /// <summary>
        /// Builds SOH 'B' '0' ETX and a BCC; the BCC's seed of 1 cancels the leading SOH, so it is
        /// 0x42^0x30^0x03 = 0x71.
        /// </summary>
        public static char[] SonlandirMessage()
        {
            char[] bccmsg = new char[5];
            bccmsg[0] = SOH;
            bccmsg[1] = System.Convert.ToChar(0x42);
            bccmsg[2] = System.Convert.ToChar(0x30);
            bccmsg[3] = ETX;
            bccmsg[4] = SonKarakterUret(bccmsg);
            return bccmsg;
        }

        /// <summary>
        /// XORs every element except the last (the slot the BCC will fill), starting from 1 rather
        /// than 0; characters above 0xFF make Convert.ToByte throw.
        /// </summary>
        public static char SonKarakterUret(char[] response)
        {
            int re = 1;
            int tmp = 0;
            for (int i = 0; i < response.Length - 1; i++)
            {
                tmp = System.Convert.ToByte(response[i]);
                re = re ^ tmp;
            }

            return System.Convert.ToChar(re);
        }

        public static bool CevapBlokAnaliz(char[] response)
        {
            // Seeding with response[0] and then XORing response[0] again cancels it, so the check
            // covers response[1] through the next-to-last element, which is compared with the
            // last; for STX 'A' ETX bcc the expected bcc is 0x41^0x03 = 0x42.
            int re = response[0];
            int tmp = 1;
            for (int i = 0; i < response.Length - 1; i++)
            {
                tmp = System.Convert.ToByte(response[i]);

                re = re ^ tmp;
            }
            if (re == response[response.Length - 1])
            {
                return true;
            }
            return false;


        }

        /// <summary>
        /// With baud code '5' in Standart mode the frame is ACK '0' '5' '0' CR LF.
        /// </summary>
        public static char[] AcknowledgementMessageYarat(char baudr, ACKTipi mode)
        {
            char[] ackresp = new char[6];
            ackresp[0] = ACK;
            ackresp[1] = System.Convert.ToChar(48);
            ackresp[2] = baudr;
            if (mode == ACKTipi.Profil)
                ackresp[3] = System.Convert.ToChar(0x31);
            else if (mode == ACKTipi.Standart)
                ackresp[3] = System.Convert.ToChar(0x30);
            else
                ackresp[3] = System.Convert.ToChar(0x37);
            ackresp[4] = CR;
            ackresp[5] = LF;
            return ackresp;
        }

        /// <summary>
        /// The array is sized for "/?", the address and "!" CR LF; address "123" gives the 8
        /// characters "/?123!" CR LF.
        /// </summary>
        public static char[] RequestMessage(string deviceAdress)
        {
            char begin = '/';
            char request = '?';
            char end = '!';
            char ret = CR;
            char nw = LF;
            char[] cevap = new char[deviceAdress.Length + 5];
            cevap[0] = begin;
            cevap[1] = request;
            int i;
            for (i = 2; i < deviceAdress.Length + 2; i++)
                cevap[i] = deviceAdress[i - 2];
            cevap[i++] = end;
            cevap[i++] = ret;
            cevap[i] = nw;
            return cevap;
        }
        /// <summary>
        /// Same frame with no address, for a meter that answers without one.
        /// </summary>
        public static char[] RequestMessage()
        {
            char begin = '/';
            char request = '?';
            char end = '!';
            char ret = CR;
            char nw = LF;
            char[] cevap = new char[] { begin, request, end, ret, nw };
            return cevap;
        }

        /// <summary>
        /// '0' through '6' map to 300 through 19200; any other character falls back to 300.
        /// </summary>
        public static int SwitchBauduKarakterdenInteCevir(char deger)
        {
            switch (deger)
            {
                case '0':
                    return 300;
                case '1':
                    return 600;
                case '2':
                    return 1200;
                case '3':
                    return 2400;
                case '4':
                    return 4800;
                case '5':
                    return 9600;
                case '6':
                    return 19200;
                default:
                    return 300;
            }
        }

        /// <summary>
        /// Inverse of SwitchBauduKarakterdenInteCevir; a rate not in the table falls back to '0'
        /// (300).
        /// </summary>
        public static char ParametrelerdenSabitHiziBul(int deger)
        {
            switch (deger)
            {
                case 300:
                    return '0';
                case 600:
                    return '1';
                case 1200:
                    return '2';
                case 2400:
                    return '3';
                case 4800:
                    return '4';
                case 9600:
                    return '5';
                case 19200:
                    return '6';
                default:
                    return '0';
            }
        }

        /// <summary>
        /// In a reply shaped as '/', three characters and then the baud character, the baud
        /// character is at index 4; a leading ACK moves it to index 5. A string too short for that
        /// index throws.
        /// </summary>
        public static char SayacCevabindanHiziBul(string s)
        {
            if (System.Convert.ToByte(s[0]) == ACK)
                return s[5];
            return s[4];
        }


        /// <summary>
        /// XORs every character of the rebuilt block, including its first, and compares the result
        /// with the received BCC; an empty block is reported as a failure and is not checked.
        /// </summary>
        public static bool BccKontrolEt(List<string> cevap, int BCC)
        {
            string cevapstr = CevabiStringeDonustur(cevap);
            if (cevapstr.Length == 0)
                return false;
            int re = System.Convert.ToByte(cevapstr[0]);
            int tmp = 0;
            for (int i = 1; i < cevapstr.Length; i++)
            {
                tmp = System.Convert.ToByte(cevapstr[i]);
                re = re ^ tmp;
            }
            if (re == BCC)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Element 0 is skipped, so a list with fewer than two elements gives an empty string.
        /// </summary>
        private static string CevabiStringeDonustur(List<string> cevap)
        {
            string cevapstr = "";
            if (cevap.Count < 2)
                return cevapstr;

            string loadstr;

            for (int i = 1; i < cevap.Count; i++)
            {
                if (i == 1)
                {
                    // Text in the first data line up to and including the first STX, and then the
                    // first SOH, is dropped, so framing bytes stay out of the checksum.
                    loadstr = cevap[i] + (char)0x13 + (char)0x10;
                    if (loadstr.Contains(STX))
                        loadstr = loadstr.Remove(0, loadstr.IndexOf(STX) + 1);
                    if (loadstr.Contains(SOH))
                        loadstr = loadstr.Remove(0, loadstr.IndexOf(SOH) + 1);

                }
                else
                    loadstr = cevap[i] + (char)0x13 + (char)0x10;

                for (int j = 0; j < loadstr.Length; j++)
                {
                    cevapstr += loadstr[j];
                }
            }
            // An even element count adds (char)0x04 before the final ETX; for ["x","A","B"] (count
            // 3) the result is "A"+0x13+0x10+"B"+0x13+0x10+ETX.
            if (cevap.Count % 2 == 0)
                cevapstr += System.Convert.ToString((char)0x04);
            cevapstr += ETX;
            return cevapstr;

        }
        #endregion

        #endregion


    }
}
