// Stand-in for the DLMS/COSEM side of an electricity meter (ITRON/Actaris, Landis & Gyr), the device this machine
// lacks: HDLC (IEC 62056-46, frame format type 3) with SNRM/UA and its parameter block, I frames segmented both ways,
// RR, DISC/UA, at the server address given by the physical address; over it DLMS (IEC 62056-5-3): AARQ with a
// low-level-security password -> AARE, GET-Request-Normal for serial, clock, registers, max demand and the load
// profile (range selective access), RLRQ -> RLRE. Answers are computed from MeterState.
// Framing, CRC and the A-XDR encoding are this file's own code, not the project's Frame or XmlPdu.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MeterStandIn
{
    public static class DlmsMeter
    {
        /// <summary>Maximum information field length in both directions (announced in the UA).</summary>
        const int MaxInfo = 128;
        const int PublicClient = 0x10;

        /// <summary>Serves HDLC frames on s (the opening flag is already read) until the client sends DISC or leaves.</summary>
        public static void Serve(Stream s, MeterState state, int first)
        {
            new Session { S = s, State = state }.Run(first);
        }

        class Session
        {
            public Stream S;
            public MeterState State;
            bool connected, associated;
            int vs, vr;                                   // send / receive sequence numbers
            byte[] client, server;                        // raw address bytes of the peer and of this meter
            MemoryStream rx = new MemoryStream();         // received segments of an APDU
            Queue<byte[]> tx = new Queue<byte[]>();       // information fields still to send

            public void Run(int first)
            {
                while (true)
                {
                    byte[] f = ReadFrame(ref first);
                    if (f == null) return;
                    if (Handle(f)) return;
                }
            }

            byte[] ReadFrame(ref int first)
            {
                int b = first;
                first = -1;
                while (b != 0x7E) { b = S.ReadByte(); if (b < 0) return null; }
                int format;
                do { format = S.ReadByte(); if (format < 0) return null; } while (format == 0x7E);
                int low = S.ReadByte();
                if (low < 0) return null;
                int len = ((format & 7) << 8) | low;
                if (len < 7) return new byte[0];
                byte[] f = new byte[len + 2];
                f[0] = 0x7E; f[1] = (byte)format; f[2] = (byte)low;
                for (int i = 3; i < f.Length; i++)
                {
                    int c = S.ReadByte();
                    if (c < 0) return null;
                    f[i] = (byte)c;
                }
                return f;
            }

            /// <summary>Answers one frame; true when the link is closed (DISC).</summary>
            bool Handle(byte[] f)
            {
                int n = f.Length;
                if (n < 9 || f[n - 1] != 0x7E || (f[1] & 0xF0) != 0xA0 || Crc(f, 1, n - 4) != (f[n - 3] | f[n - 2] << 8))
                    return false;                                     // damaged frame: a meter stays silent
                int p = 3;
                while (p < n - 3 && (f[p] & 1) == 0) p++;
                int dstLen = p + 1 - 3;
                int q = p + 1;
                while (q < n - 3 && (f[q] & 1) == 0) q++;
                if (q >= n - 4) return false;
                byte[] dst = Sub(f, 3, dstLen), src = Sub(f, p + 1, q - p);
                if (PhysicalAddressOf(dst) < 0 || !AnswersAt(PhysicalAddressOf(dst))) return false;   // not this meter
                int control = f[q + 1];
                byte[] info = null;
                int infoStart = q + 2;
                if (infoStart < n - 3)
                {
                    if (Crc(f, 1, infoStart - 1) != (f[infoStart] | f[infoStart + 1] << 8)) return false;
                    info = Sub(f, infoStart + 2, n - 3 - infoStart - 2);
                }
                bool segmented = (f[1] & 0x08) != 0;
                int cmd = control & ~0x10;
                if (cmd == 0x83)                                      // SNRM
                {
                    client = src; server = dst; connected = true; associated = false;
                    vs = vr = 0; rx.SetLength(0); tx.Clear();
                    // The client's proposed parameters in the SNRM information field are not read.
                    // The UA always offers 128-byte information fields and a window of 1, whereas
                    // under IEC 62056-46 a server answers with values negotiated against what the
                    // client proposed.
                    Send(0x73, false, new byte[] { 0x81, 0x80, 0x12, 0x05, 0x01, MaxInfo, 0x06, 0x01, MaxInfo,
                        0x07, 0x04, 0, 0, 0, 1, 0x08, 0x04, 0, 0, 0, 1 }, src, dst);
                    return false;
                }
                if (cmd == 0x43)                                      // DISC
                {
                    Send(connected ? 0x73 : 0x1F, false, null, src, dst);
                    connected = associated = false;
                    return true;
                }
                if (!connected || !Same(src, client) || !Same(dst, server))
                {
                    Send(0x1F, false, null, src, dst);                // DM: not connected
                    return false;
                }
                if ((control & 1) == 0)                               // I frame
                {
                    if (((control >> 1) & 7) != vr) { SendRR(); return false; }
                    vr = (vr + 1) & 7;
                    if (info != null) rx.Write(info, 0, info.Length);
                    if (segmented) { SendRR(); return false; }
                    byte[] apdu = rx.ToArray();
                    rx.SetLength(0);
                    if (apdu.Length < 3 || apdu[0] != 0xE6 || apdu[1] != 0xE6) return false;
                    byte[] answer = Apdu(Sub(apdu, 3, apdu.Length - 3));
                    if (answer == null) { SendRR(); return false; }
                    byte[] all = new byte[answer.Length + 3];
                    all[0] = 0xE6; all[1] = 0xE7; all[2] = 0x00;
                    Array.Copy(answer, 0, all, 3, answer.Length);
                    // Long answers are split only into HDLC segments. This stub never uses
                    // GET-Response-With-Datablock, even past the 500-byte (0x01F4) maximum PDU
                    // size that the AARE announces, whereas a DLMS server sends such answers in
                    // blocks.
                    for (int i = 0; i < all.Length; i += MaxInfo)
                        tx.Enqueue(Sub(all, i, Math.Min(MaxInfo, all.Length - i)));
                    SendNextI();
                    return false;
                }
                // Any RR releases the next queued segment, and its N(R) is never compared with vs.
                // So a repeated RR after a lost frame gets the following segment or an RR, never a
                // resend of the lost one, as an HDLC station would send.
                if ((control & 0x0F) == 0x01)                         // RR: next segment, or a poll
                {
                    if (tx.Count > 0) SendNextI();
                    else SendRR();
                    return false;
                }
                Send(0x97, false, null, client, server);              // FRMR: frame not understood
                return false;
            }

            void SendNextI()
            {
                byte[] data = tx.Dequeue();
                Send(vr << 5 | vs << 1 | 0x10, tx.Count > 0, data, client, server);
                vs = (vs + 1) & 7;
            }

            void SendRR()
            {
                Send(vr << 5 | 0x11, false, null, client, server);
            }

            void Send(int control, bool segmented, byte[] info, byte[] to, byte[] from)
            {
                List<byte> f = new List<byte> { 0x7E, 0, 0 };
                f.AddRange(to);
                f.AddRange(from);
                f.Add((byte)control);
                int len = f.Count - 1 + 2 + (info != null ? info.Length + 2 : 0);
                f[1] = (byte)(0xA0 | (segmented ? 0x08 : 0) | (len >> 8) & 7);
                f[2] = (byte)len;
                if (info != null)
                {
                    ushort hcs = Crc(f.ToArray(), 1, f.Count - 1);
                    f.Add((byte)hcs); f.Add((byte)(hcs >> 8));
                    f.AddRange(info);
                }
                ushort fcs = Crc(f.ToArray(), 1, f.Count - 1);
                f.Add((byte)fcs); f.Add((byte)(fcs >> 8));
                f.Add(0x7E);
                byte[] b = f.ToArray();
                S.Write(b, 0, b.Length);
                S.Flush();
            }

            /// <summary>Lower (physical) part of a server address of 2 or 4 bytes, -1 otherwise.</summary>
            static int PhysicalAddressOf(byte[] a)
            {
                if (a.Length == 2) return a[1] >> 1;
                if (a.Length == 4) return (a[2] >> 1) << 7 | a[3] >> 1;
                return -1;
            }

            /// <summary>The serial's last four digits (Actaris) or those + 1000 (Landis).</summary>
            bool AnswersAt(int physical)
            {
                string serial = State.Serial ?? "";
                int last4;
                if (serial.Length < 4 || !int.TryParse(serial.Substring(serial.Length - 4), out last4)) return false;
                return physical == last4 || physical == last4 + 1000;
            }

            // ---------------- DLMS application layer ----------------

            byte[] Apdu(byte[] a)
            {
                if (a.Length == 0) return null;
                switch (a[0])
                {
                    case 0x60: return Aare(a);
                    case 0x62:                                        // RLRQ -> RLRE normal
                        associated = false;
                        return new byte[] { 0x63, 0x03, 0x80, 0x01, 0x00 };
                    case 0xC0:
                        if (!associated) return new byte[] { 0xD8, 0x01, 0x01 };   // exception: service not allowed
                        // Only GET-Request-Normal is served. GET-Request-Next and
                        // GET-Request-WithList, which DLMS defines, get a service-not-supported
                        // exception here.
                        if (a.Length > 1 && a[1] == 0x01) return GetNormal(a);
                        return new byte[] { 0xD8, 0x02, 0x02 };      // exception: service not supported
                    default:
                        return new byte[] { 0xD8, 0x02, 0x02 };      // exception: service not supported
                }
            }

            byte[] Aare(byte[] a)
            {
                byte[] context = null, password = null;
                int end, p = BerHeader(a, 0, out end);
                while (p < end)
                {
                    int tag = a[p], e, c = BerHeader(a, p, out e);
                    if (tag == 0xA1) context = Sub(a, c, e - c);
                    if (tag == 0xAC && a[c] == 0x80) { int e2, c2 = BerHeader(a, c, out e2); password = Sub(a, c2, e2 - c2); }
                    p = e;
                }
                bool ok = password != null ? Encoding.ASCII.GetString(password) == State.Password
                                           : client != null && client[0] >> 1 == PublicClient;
                associated = ok;
                List<byte> r = new List<byte>();
                r.Add(0xA1); r.Add((byte)(context ?? LnContext).Length); r.AddRange(context ?? LnContext);
                r.AddRange(new byte[] { 0xA2, 0x03, 0x02, 0x01, (byte)(ok ? 0 : 1) });     // accepted / rejected-permanent
                r.AddRange(new byte[] { 0xA3, 0x05, 0xA1, 0x03, 0x02, 0x01, (byte)(ok ? 0 : 13) });   // null / authentication-failure
                if (ok)   // InitiateResponse: DLMS 6, conformance get + selective-access, max PDU 0x01F4, VAA 0007
                    r.AddRange(new byte[] { 0xBE, 0x10, 0x04, 0x0E, 0x08, 0x00, 0x06, 0x5F, 0x1F, 0x04, 0x00, 0x00, 0x00, 0x14,
                        0x01, 0xF4, 0x00, 0x07 });
                else      // ConfirmedServiceError: initiateError, initiate, other
                    r.AddRange(new byte[] { 0xBE, 0x06, 0x04, 0x04, 0x0E, 0x01, 0x06, 0x00 });
                r.Insert(0, (byte)r.Count);
                r.Insert(0, 0x61);
                return r.ToArray();
            }

            static readonly byte[] LnContext = { 0x06, 0x07, 0x60, 0x85, 0x74, 0x05, 0x08, 0x01, 0x01 };

            /// <summary>BER tag at p; returns where its content begins, end = where it ends.</summary>
            static int BerHeader(byte[] a, int p, out int end)
            {
                int len = a[p + 1], c = p + 2;
                if (len > 0x80) { int n = len & 0x7F; len = 0; for (int i = 0; i < n; i++) len = len << 8 | a[c++]; }
                end = Math.Min(c + len, a.Length);
                return c;
            }

            byte[] GetNormal(byte[] a)
            {
                // C0 01 invoke-id class(2) ln(6) attribute(1) access-selection(0/1 selector data)
                int classId = a[3] << 8 | a[4];
                byte[] ln = Sub(a, 5, 6);
                int attr = a[11];
                object access = null;
                if (a.Length > 12 && a[12] == 1)
                {
                    // The selector byte at a[13] is skipped unread, so whatever follows is handled
                    // as a range descriptor. A COSEM server distinguishes selector 1 (range) from
                    // selector 2 (entry).
                    int p = 14;
                    access = Decode(a, ref p);
                }
                List<byte> r = new List<byte> { 0xC4, 0x01, a[2] };
                int result = Attribute(classId, ln, attr, access, r);
                if (result != 0)
                {
                    r.RemoveRange(3, r.Count - 3);
                    r.Add(0x01); r.Add((byte)result);
                }
                return r.ToArray();
            }

            /// <summary>Writes 00 + the attribute's Data to r; returns a data-access-result instead when it cannot.</summary>
            int Attribute(int classId, byte[] ln, int attr, object access, List<byte> r)
            {
                r.Add(0x00);
                string obis = ln[0] + "." + ln[1] + "." + ln[2] + "." + ln[3] + "." + ln[4] + "." + ln[5];
                string cde = ln[2] + "." + ln[3] + "." + ln[4];
                if (classId == 1 && obis == "0.0.96.1.0.255" && attr == 2) { OctetString(r, Encoding.ASCII.GetBytes(State.Serial)); return 0; }
                if (classId == 8 && obis == "0.0.1.0.0.255" && attr == 2) { DateTimeValue(r, State.Now); return 0; }
                if (obis == "1.0.99.1.0.255" && classId == 7)
                {
                    if (attr == 4) { DoubleLongUnsigned(r, (uint)(State.ProfilePeriod * 60)); return 0; }
                    if (attr == 3) { CaptureObjects(r); return 0; }
                    if (attr == 2) return Buffer(r, access);
                    return 11;                                        // object-unavailable
                }
                bool register = ln[0] == 1 && ln[1] == 0 && ln[5] == 255 && ln[2] >= 1 && ln[2] <= 8;
                if (register && (classId == 3 || classId == 4) && (ln[3] == 8 || ln[3] == 6 || ln[3] == 29))
                {
                    bool demand = ln[3] == 6;
                    if (attr == 3)
                    {
                        r.AddRange(new byte[] { 0x02, 0x02, 0x0F, 0x00, 0x16, (byte)(demand ? 27 : ln[2] <= 2 ? 30 : 32) });   // 10^0 W / Wh / varh
                        return 0;
                    }
                    double value;
                    if (!State.Registers.TryGetValue(cde, out value)) return 4;   // object-undefined
                    if (attr == 2) { DoubleLongUnsigned(r, (uint)Math.Round(value * 1000)); return 0; }
                    if (attr == 5 && classId == 4 && demand) { DateTimeValue(r, DemandCaptureTime()); return 0; }
                    return 11;
                }
                return 4;
            }

            /// <summary>Capture time of the maximum demand: as the IEC side says it, a demand period past ten on the month's first day.</summary>
            DateTime DemandCaptureTime()
            {
                DateTime now = State.Now;
                return new DateTime(now.Year, now.Month, 1, 10, 0, 0).AddMinutes(State.DemandPeriod);
            }

            /// <summary>Profile columns after the clock: active import / export, reactive import / export, and the reactive
            /// quadrants Q1 (inductive) and Q4 (capacitive), which hold all the reactive energy here.</summary>
            static readonly string[] ProfileChannels = { "1.0.1.29.0.255", "1.0.2.29.0.255", "1.0.3.29.0.255", "1.0.4.29.0.255",
                "1.0.5.29.0.255", "1.0.8.29.0.255" };
            static readonly int[] ProfileValueOf = { 0, 1, 2, 3, 2, 3 };

            static void CaptureObjects(List<byte> r)
            {
                r.Add(0x01); r.Add((byte)(ProfileChannels.Length + 1));
                CaptureObject(r, 8, new byte[] { 0, 0, 1, 0, 0, 255 });
                foreach (string c in ProfileChannels)
                    CaptureObject(r, 3, Array.ConvertAll(c.Split('.'), byte.Parse));
            }

            static void CaptureObject(List<byte> r, int classId, byte[] ln)
            {
                r.AddRange(new byte[] { 0x02, 0x04, 0x12, (byte)(classId >> 8), (byte)classId });
                OctetString(r, ln);
                r.AddRange(new byte[] { 0x0F, 0x02, 0x12, 0x00, 0x00 });
            }

            /// <summary>Profile buffer: the records from..to of the range access (selector 1).</summary>
            int Buffer(List<byte> r, object access)
            {
                DateTime now = State.Now;
                List<object> range = access as List<object>;
                // Only the from and to values of the range are used. The restricting object at
                // range[0] and the selected columns at range[3] are ignored, so every column is
                // always returned, where a COSEM server returns only the selected columns.
                if (range == null || range.Count < 3 || !(range[1] is byte[]) || !(range[2] is byte[])) return 12;   // type-unmatched
                DateTime from = ToDateTime((byte[])range[1]), to = ToDateTime((byte[])range[2]);
                if (to > now) to = now;
                int period = State.ProfilePeriod;
                DateTime t = from.Date.AddMinutes(Math.Ceiling((from - from.Date).TotalMinutes / period) * period);
                List<DateTime> times = new List<DateTime>();
                for (; t <= to; t = t.AddMinutes(period)) times.Add(t);
                r.Add(0x01); Length(r, times.Count);
                foreach (DateTime c in times)
                {
                    double[] v = State.ProfileValues(c);
                    r.Add(0x02); r.Add((byte)(ProfileValueOf.Length + 1));
                    DateTimeValue(r, c);
                    foreach (int i in ProfileValueOf) DoubleLongUnsigned(r, (uint)Math.Round(v[i] * 1000));
                }
                return 0;
            }

            // ---------------- A-XDR ----------------

            static void Length(List<byte> r, int n)
            {
                if (n < 0x80) r.Add((byte)n);
                else if (n < 0x100) { r.Add(0x81); r.Add((byte)n); }
                else { r.Add(0x82); r.Add((byte)(n >> 8)); r.Add((byte)n); }
            }

            static void OctetString(List<byte> r, byte[] b)
            {
                r.Add(0x09); Length(r, b.Length); r.AddRange(b);
            }

            static void DoubleLongUnsigned(List<byte> r, uint v)
            {
                r.AddRange(new byte[] { 0x06, (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
            }

            /// <summary>COSEM date-time as an octet-string of 12: year, month, day, weekday, h, m, s, hundredths, deviation unknown, status.</summary>
            static void DateTimeValue(List<byte> r, DateTime t)
            {
                int weekday = t.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek;
                OctetString(r, new byte[] { (byte)(t.Year >> 8), (byte)t.Year, (byte)t.Month, (byte)t.Day, (byte)weekday,
                    (byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0x00, 0x80, 0x00, 0x00 });
            }

            static DateTime ToDateTime(byte[] b)
            {
                if (b.Length < 12) return DateTime.MinValue;
                int Field(int v) { return v == 0xFF ? 0 : v; }
                // Only the date and time fields are read, so hundredths, deviation and clock
                // status are dropped. A 0xFF wildcard is taken as 0 only for hour, minute and
                // second. COSEM wildcards in the year, month or day (0xFFFF or 0xFF) make the
                // DateTime constructor throw here.
                return new DateTime(b[0] << 8 | b[1], b[2], b[3], Field(b[5]), Field(b[6]), Field(b[7]));
            }

            /// <summary>Decodes one A-XDR Data: structures and arrays as lists, octet strings as byte[], integers and long-unsigneds as long (what a range access holds).</summary>
            static object Decode(byte[] a, ref int p)
            {
                int tag = a[p++];
                switch (tag)
                {
                    case 0x01:
                    case 0x02:
                        {
                            int n = ReadLength(a, ref p);
                            List<object> l = new List<object>();
                            for (int i = 0; i < n; i++) l.Add(Decode(a, ref p));
                            return l;
                        }
                    case 0x09:
                        {
                            int n = ReadLength(a, ref p);
                            byte[] b = Sub(a, p, n); p += n;
                            return b;
                        }
                    case 0x0F: return (long)a[p++];
                    case 0x12: { long v = a[p] << 8 | a[p + 1]; p += 2; return v; }
                    default: throw new InvalidDataException("A-XDR tag " + tag);
                }
            }

            static int ReadLength(byte[] a, ref int p)
            {
                int n = a[p++];
                if (n > 0x80) { int k = n & 0x7F; n = 0; for (int i = 0; i < k; i++) n = n << 8 | a[p++]; }
                return n;
            }

            // ---------------- helpers ----------------

            static byte[] Sub(byte[] a, int start, int count)
            {
                byte[] b = new byte[Math.Max(0, Math.Min(count, a.Length - start))];
                Array.Copy(a, start, b, 0, b.Length);
                return b;
            }

            static bool Same(byte[] a, byte[] b)
            {
                if (a == null || b == null || a.Length != b.Length) return false;
                for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
                return true;
            }

            /// <summary>CRC-16/X.25 (polynomial 0x1021 reflected, start 0xFFFF, inverted).</summary>
            static ushort Crc(byte[] b, int offset, int count)
            {
                int crc = 0xFFFF;
                for (int i = offset; i < offset + count; i++)
                {
                    crc ^= b[i];
                    for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? crc >> 1 ^ 0x8408 : crc >> 1;
                }
                return (ushort)(~crc & 0xFFFF);
            }
        }
    }
}
