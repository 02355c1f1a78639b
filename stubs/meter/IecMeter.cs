// Stand-in for the IEC 62056-21 mode C side of an electricity meter (Makel, Kohler, Callarex, Elster or any other
// maker code in MeterState.Maker): sign-on, data readout, programming mode (P0/P1), R2/R5 reads, W2 writes, E2 reset,
// B0 break, all answered from MeterState. Framing and BCC are this file's own code.
//
// Load-profile layouts (one record a line, lines longer than 37 characters, STX <lines CR LF> ETX BCC; an empty
// range answers the error block (ER38)):
//   Makel    (MKL) R2 P.01(yymmddhhmm;yymmddhhmm) -> (imp kW)(ind kvar)(cap kvar)(exp kW)(apparent kVA)(yymmddhhmm)
//   Callarex (CLX) R5 99.01(yy-mm-dd,hh:mm;yy-mm-dd,hh:mm) -> (yy-mm-dd,hh:mm)(imp kW)(exp kW)(status hex)(ind)(cap)
//   Elster   (ELS) R5 P.01(yymmddhhmm;yymmddhhmm) -> P.01(yymmddhhmm)(imp kW)(ind kvar)(cap kvar)(exp kW)
//            i.e. split on '(' ')': [1] capture time, [3] ImpActive, [5] ImpInductive, [7] ExpCapacitive, [9] ExpActive;
//            values 0000.000 (4.3 digits); the sign-on identification is "/ELS5<model>".
//   Kohler   (KHL) R2 128.10.0000() -> 128.10.0000(count)(last record no), 4 hex digits each;
//            R2 128.50.4(XXX) -> 128.50.4(60 hex characters) for record XXX; 99.1.0() -> 99.1.0(period minutes, 6 digits).
// Records are captured every ProfilePeriod minutes up to the meter's clock; a range selects capture times from..to.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace MeterStandIn
{
    /// <summary>
    /// Answers the meter side of an IEC 62056-21 exchange on a Stream, with Serve handing each
    /// incoming message to sign-on, option select or command handling according to its first byte.
    /// Each Stream gets its own Session from a ConditionalWeakTable; it holds the programming-mode
    /// and password flags, which sign-on and B0 clear. Reads are built fresh from MeterState on
    /// every call, and writes change MeterState directly: clock offset, demand period, password,
    /// tariff tables, or a demand reset through E2. W and E commands need a P1 with the right
    /// password first, and every reply goes out through Block, which appends the ETX and the XOR
    /// BCC.
    /// </summary>
    public static class IecMeter
    {
        const char SOH = (char)1, STX = (char)2, ETX = (char)3, ACK = (char)6, NAK = (char)0x15;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        class Session { public bool Programming; public bool PasswordOk; }
        static readonly ConditionalWeakTable<Stream, Session> sessions = new ConditionalWeakTable<Stream, Session>();

        static readonly Dictionary<string, string> Models = new Dictionary<string, string>
        {
            { "MKL", "M600.2251" }, { "KHL", "AEL.TF.16" }, { "CLX", "C300-T" }, { "ELS", "A1140" },
        };

        /// <summary>Answers one message that began with the byte <paramref name="first"/> ('/', ACK or SOH).</summary>
        public static void Serve(Stream s, MeterState st, int first)
        {
            Session o = sessions.GetOrCreateValue(s);
            if (first == '/') SignOn(s, st, o);
            else if (first == ACK) OptionSelect(s, st, o);
            else if (first == SOH) Command(s, st, o);
        }

        static void SignOn(Stream s, MeterState st, Session o)
        {
            string line = ReadUntil(s, '\n');                      // "?<address>!\r\n"
            if (!line.StartsWith("?")) return;
            string address = line.Substring(1, Math.Max(0, line.IndexOf('!') - 1));
            if (address.Length > 0 && address != st.Serial) return;
            o.Programming = false; o.PasswordOk = false;
            string model;
            if (!Models.TryGetValue(st.Maker, out model)) model = "STANDIN";
            Write(s, "/" + st.Maker + "5" + model + "\r\n");              // baud character 5: 9600
        }

        static void OptionSelect(Stream s, MeterState st, Session o)
        {
            // Only the mode character Y at rest[2] is looked at, and the baud character Z is
            // ignored so the stream carries on unchanged; a real IEC 62056-21 meter switches to
            // the baud rate Z names after acknowledging the option select.
            string rest = ReadUntil(s, '\n');                      // "0 Z Y \r\n"
            if (rest.Length < 3) return;
            if (rest[2] != '1')
            {
                o.Programming = false;
                Write(s, Block(STX, Readout(st) + "!\r\n"));
                return;
            }
            o.Programming = true; o.PasswordOk = false;
            if (st.Maker == "KHL") Write(s, ACK.ToString());
            else Write(s, Block(SOH, "P0" + STX + "(" + (st.Serial + "00000000").Substring(0, 8) + ")"));
        }

        static void Command(Stream s, MeterState st, Session o)
        {
            string body = ReadUntil(s, ETX);                       // "<cmd> STX <data> ETX"
            int bcc = s.ReadByte();
            if (Bcc(body) != bcc || body.Length < 3 || body[2] != STX) { Write(s, NAK.ToString()); return; }
            string cmd = body.Substring(0, 2), data = body.Substring(3, body.Length - 4);
            int p = data.IndexOf('(');
            string item = p < 0 ? data : data.Substring(0, p);
            string value = p < 0 ? "" : data.Substring(p + 1, Math.Max(0, data.LastIndexOf(')') - p - 1));
            if (cmd == "B0") { o.Programming = false; o.PasswordOk = false; Write(s, ACK.ToString()); return; }
            if (cmd == "P1")
            {
                o.PasswordOk = value == st.Password;
                Write(s, o.PasswordOk ? ACK.ToString() : Error("ER10"));
                return;
            }
            // R commands are answered in any session state, even when no option select has put the
            // session into programming mode; in IEC 62056-21, command messages belong to
            // programming mode.
            if (cmd[0] == 'R') { string a = Read(st, item, value); Write(s, a == null ? Error("ER01") : Block(STX, a)); return; }
            if (cmd[0] == 'W' || cmd[0] == 'E')
            {
                // Only the P1 password flag is checked here, not the Programming flag, so a P1
                // sent outside programming mode is enough to allow writes and resets.
                if (!o.PasswordOk) { Write(s, Error("ER10")); return; }
                Write(s, (cmd[0] == 'W' ? WriteItem(st, item, value) : Execute(st, item)) ? ACK.ToString() : Error("ER01"));
                return;
            }
            Write(s, Error("ER01"));
        }

        // ---------- reads ----------

        static string Read(MeterState st, string item, string value)
        {
            DateTime now = st.Now;
            switch (item)
            {
                case "0.0.0": return "0.0.0(" + st.Serial + ")";
                case "0.9.1": return "0.9.1(" + now.ToString("HH:mm:ss", Inv) + ")";
                case "0.9.2": return "0.9.2(" + now.ToString("yy-MM-dd", Inv) + ")";
                case "99.1.0": return "99.1.0(" + st.ProfilePeriod.ToString("000000", Inv) + ")";
                case "128.10.0000": return "128.10.0000(" + KohlerCount(st).ToString("X4") + ")(" + (KohlerNewest(st) + 1).ToString("X4") + ")";
                case "128.50.4": return "128.50.4(" + KohlerRecord(st, Convert.ToInt32(value, 16)) + ")";
                case "P.01": return Profile(st, value, false);
                case "99.01": return Profile(st, value, true);
            }
            if (item.StartsWith("96.5") && item.Length == 5) return Tariff(st.TariffZones, item);
            if (item.StartsWith("96.6") && item.Length == 5) return Tariff(st.TariffStructures, item);
            return null;
        }

        static string Tariff(string[] table, string item)
        {
            int i = item[4] - '0';
            return i >= 0 && i < table.Length ? item + "(" + table[i] + ")" : null;
        }

        static string Unit(string obis)
        {
            if (obis.Contains(".6.")) return obis[0] == '1' || obis[0] == '2' ? "*kW" : "*kvar";
            return obis[0] == '1' || obis[0] == '2' ? "*kWh" : "*kvarh";
        }

        /// <summary>A register's line for billing period k (0 = current, else obis*NN with the period's reset number).</summary>
        static string Register(MeterState st, string obis, double v, int k)
        {
            string f = obis.Contains(".6.") ? "000.000" : "000000.000";
            string s = obis + (k == 0 ? "" : "*" + (st.ResetCount - k + 1).ToString("00", Inv)) + "(" + v.ToString(f, Inv) + Unit(obis) + ")";
            if (obis.Contains(".6.")) s += "(" + DemandTime(st, k).ToString("yy-MM-dd,HH:mm", Inv) + ")";
            return s;
        }

        /// <summary>Time of the maximum demand of billing period k (0 = current): a quarter past ten on the period's first day.</summary>
        static DateTime DemandTime(MeterState st, int k)
        {
            DateTime m = st.Now.Date.AddDays(1 - st.Now.Day).AddMonths(-k);
            return m.AddHours(10).AddMinutes(st.DemandPeriod);
        }

        /// <summary>Value of a register at the end of billing period k (1 = last reset): a share of today's value.</summary>
        static double Billing(double v, int k) { return Math.Round(v * (1 - 0.05 * k), 3); }

        /// <summary>The data readout: identity, clock, TEDAS items, current registers, then the billing history.</summary>
        static string Readout(MeterState st)
        {
            DateTime now = st.Now;
            StringBuilder b = new StringBuilder();
            Action<string> L = x => b.Append(x).Append("\r\n");
            L("0.0.0(" + st.Serial + ")");
            L("0.9.1(" + now.ToString("HH:mm:ss", Inv) + ")");
            L("0.9.2(" + now.ToString("yy-MM-dd", Inv) + ")");
            L("0.9.5(" + ((int)now.DayOfWeek == 0 ? 7 : (int)now.DayOfWeek) + ")");
            L("0.8.0(" + st.DemandPeriod.ToString("00", Inv) + "*min)");
            L("96.1.3(" + new DateTime(2015, 3, 2).ToString("yy-MM-dd", Inv) + ")");
            L("96.2.2(" + now.AddDays(-40).ToString("yy-MM-dd,HH:mm", Inv) + ")");
            L("96.2.5(" + new DateTime(2015, 3, 1).ToString("yy-MM-dd", Inv) + ")");
            L("96.6.1(1)");
            L("96.70(" + now.AddDays(-100).ToString("yy-MM-dd,HH:mm", Inv) + ")(0001)");
            L("96.71(" + now.AddDays(-60).ToString("yy-MM-dd,HH:mm", Inv) + ")(0002)");
            for (int i = 0; i < st.TariffZones.Length; i++) L("96.5" + i + "(" + st.TariffZones[i] + ")");
            for (int i = 0; i < st.TariffStructures.Length; i++) L("96.6" + i + "(" + st.TariffStructures[i] + ")");
            for (int i = 0; i < 4; i++)
            {
                L("96.7." + i + "(0001)");
                L("96.77." + i + "(" + now.AddDays(-10 - i).ToString("yy-MM-dd,HH:mm", Inv) + "," + now.AddDays(-10 - i).AddMinutes(65).ToString("yy-MM-dd,HH:mm", Inv) + ")");
            }
            foreach (KeyValuePair<string, double> r in st.Registers) L(Register(st, r.Key, r.Value, 0));
            L("0.1.0(" + st.ResetCount.ToString("00", Inv) + ")");
            for (int k = 0; k < st.ResetTimes.Count; k++)
                L("0.1.2*" + (st.ResetCount - k).ToString("00", Inv) + "(" + st.ResetTimes[k].ToString("yy-MM-dd,HH:mm", Inv) + ")");
            for (int k = 1; k <= 2; k++)
                foreach (KeyValuePair<string, double> r in st.Registers) L(Register(st, r.Key, Billing(r.Value, k), k));
            return b.ToString();
        }

        // ---------- load profile ----------

        static DateTime Newest(MeterState st)
        {
            DateTime now = st.Now;
            DateTime t = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
            while (t.AddMinutes(st.ProfilePeriod) <= now) t = t.AddMinutes(st.ProfilePeriod);
            return t;
        }

        static string Profile(MeterState st, string range, bool callarex)
        {
            string[] ft = range.Split(';');
            if (ft.Length != 2) return null;
            string fmt = callarex ? "yy-MM-dd,HH:mm" : "yyMMddHHmm";
            DateTime from, to;
            if (!DateTime.TryParseExact(ft[0], fmt, Inv, DateTimeStyles.None, out from) ||
                !DateTime.TryParseExact(ft[1], fmt, Inv, DateTimeStyles.None, out to)) return null;
            DateTime newest = Newest(st);
            if (to > newest) to = newest;
            DateTime t = new DateTime(from.Year, from.Month, from.Day, from.Hour, 0, 0);
            while (t < from) t = t.AddMinutes(st.ProfilePeriod);
            StringBuilder b = new StringBuilder();
            for (; t <= to; t = t.AddMinutes(st.ProfilePeriod))
            {
                double[] v = st.ProfileValues(t);
                if (callarex)
                    b.AppendFormat(Inv, "({0:yy-MM-dd,HH:mm})({1:00000.000})({2:00000.000})(00)({3:00000.000})({4:00000.000})\r\n", t, v[0], v[1], v[2], v[3]);
                else if (st.Maker == "ELS")
                    b.AppendFormat(Inv, "P.01({0:yyMMddHHmm})({1:0000.000})({2:0000.000})({3:0000.000})({4:0000.000})\r\n", t, v[0], v[2], v[3], v[1]);
                else
                    b.AppendFormat(Inv, "({1:0000.000})({2:0000.000})({3:0000.000})({4:0000.000})({5:0000.000})({0:yyMMddHHmm})\r\n", t, v[0], v[2], v[3], v[1], Math.Sqrt(v[0] * v[0] + v[2] * v[2]));
            }
            return b.Length == 0 ? "(ER38)" : b.ToString();
        }

        static int KohlerCount(MeterState st) { return 14 * 24 * 60 / st.ProfilePeriod; }

        /// <summary>Index of the newest Kohler record in its ring of KohlerCount records.</summary>
        static int KohlerNewest(MeterState st)
        {
            long k = (long)((Newest(st) - new DateTime(2000, 1, 1)).TotalMinutes / st.ProfilePeriod);
            return (int)(k % KohlerCount(st));
        }

        static string Hex16(int w) { return (w & 0xFF).ToString("X2") + ((w >> 8) & 0xFF).ToString("X2"); }

        static string KohlerRecord(MeterState st, int no)
        {
            int n = KohlerCount(st);
            int age = ((KohlerNewest(st) - no) % n + n) % n;
            DateTime t = Newest(st).AddMinutes(-age * st.ProfilePeriod);
            double[] v = st.ProfileValues(t);
            StringBuilder b = new StringBuilder();
            b.Append((t.Year % 100).ToString("X2")).Append('0').Append(t.Month.ToString("X1"))
             .Append(t.Day.ToString("X2")).Append(t.Hour.ToString("X2")).Append(t.Minute.ToString("X2"));
            foreach (double x in new[] { v[0], v[2], v[3] })
            {
                int w = (int)Math.Round(x * 1000);
                b.Append(Hex16(w & 0xFFFF)).Append(Hex16(w >> 16));
            }
            foreach (double x in new[] { 230.0, 231.0, 229.5, v[0] * 1.45, v[0] * 1.45, v[0] * 1.45 }) b.Append(Hex16((int)Math.Round(x * 100)));
            return b.Append("00").ToString();
        }

        // ---------- writes ----------

        static bool WriteItem(MeterState st, string item, string value)
        {
            DateTime now = st.Now, t;
            switch (item)
            {
                case "0.9.1":
                    if (!DateTime.TryParseExact(value, "HH:mm:ss", Inv, DateTimeStyles.None, out t)) return false;
                    st.ClockOffset += now.Date + t.TimeOfDay - now;
                    return true;
                case "0.9.2":
                    if (!DateTime.TryParseExact("20" + value, "yyyy-MM-dd", Inv, DateTimeStyles.None, out t)) return false;   // yy is 20yy
                    st.ClockOffset += t.Date - now.Date;
                    return true;
                case "0.9.5":
                    return value.Length == 1 && value[0] >= '1' && value[0] <= '7';
                case "0.8.0":
                    int m;
                    if (!int.TryParse(value.Split('*')[0], out m) || m <= 0) return false;
                    st.DemandPeriod = m;
                    return true;
                case "96.96":
                    if (value.Length == 0) return false;
                    st.Password = value;
                    return true;
            }
            if (item.Length == 5 && (item.StartsWith("96.5") || item.StartsWith("96.6")))
            {
                string[] table = item[3] == '5' ? st.TariffZones : st.TariffStructures;
                int i = item[4] - '0';
                if (i < 0 || i >= table.Length || value.Length != table[i].Length) return false;
                table[i] = value;
                return true;
            }
            return false;
        }

        static bool Execute(MeterState st, string item)
        {
            if (item != "1.6.0") return false;
            st.ResetCount++;
            st.ResetTimes.Insert(0, st.Now);
            st.Registers["1.6.0"] = 0;
            return true;
        }

        // ---------- framing ----------

        /// <summary>XOR of every byte of the block after its SOH/STX, ETX included.</summary>
        static int Bcc(string afterStart)
        {
            int x = 0;
            foreach (char c in afterStart) x ^= c;
            return x;
        }

        static string Block(char start, string content)
        {
            string body = content + ETX;
            return start + body + (char)Bcc(body);
        }

        static string Error(string code) { return Block(STX, "(" + code + ")"); }

        static string ReadUntil(Stream s, char end)
        {
            StringBuilder b = new StringBuilder();
            while (true)
            {
                int c = s.ReadByte();
                if (c < 0) throw new IOException("connection closed");
                b.Append((char)c);
                if (c == end) return b.ToString();
            }
        }

        static void Write(Stream s, string text)
        {
            byte[] b = new byte[text.Length];
            for (int i = 0; i < text.Length; i++) b[i] = (byte)text[i];
            s.Write(b, 0, b.Length);
            s.Flush();
        }
    }
}
