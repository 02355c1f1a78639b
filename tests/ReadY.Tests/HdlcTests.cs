/*
 * Drives the EzHdlc HDLC layer directly. Link runs it over TCP against the MeterStandIn meter
 * server, and FakeMeterStream runs it against canned bytes. AARQs are built as XML and turned into
 * PDUs by XmlPduInterface. The tests cover a full round of connect, associate, get and disconnect,
 * APDUs long enough to need several frames in each direction, and how a bad FCS or an unexpected
 * reply frame ends in an EzHdlcException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DrariNix.EzHdlc;
using DrariNix.XmlPdu;
using MeterStandIn;
using Xunit;

namespace ReadY.Tests
{
    public class HdlcTests
    {
        // AARQ: LN context, LLS mechanism, the password as calling-authentication-value
        static byte[] Aarq(string password)
        {
            return XmlPduInterface.XmlToPdu(new StringBuilder("<AssociationRequest><ApplicationContextName Value=\"LN\" />"
                + "<SenderACSERequirements Value=\"1\" /><MechanismName Value=\"LOW_SECURITY\" />"
                + "<CallingAuthenticationValue Value=\"" + Utils.BytesToHexString(Encoding.ASCII.GetBytes(password)) + "\" />"
                + "<InitiateRequest><ProposedDlmsVersionNumber Value=\"06\" /><ProposedConformance><ConformanceBit Name=\"Get\" />"
                + "<ConformanceBit Name=\"SelectiveAccess\" /></ProposedConformance><ProposedMaxPduSize Value=\"FFFF\" />"
                + "</InitiateRequest></AssociationRequest>")).ToArray();
        }

        // the same AARQ in bytes, with a password long enough for two information fields (XmlToPdu writes one-byte BER lengths)
        static byte[] LongAarq(byte[] pw)
        {
            // With the password empty, the authentication value is the four bytes AC 02 80 00. The
            // code rebuilds it with 0x81 long-form lengths, because 150 bytes exceeds the 127 a
            // one-byte short form holds. For 150 bytes that gives AC 81 153 80 81 150. The outer
            // 0x60 header is redone the same way, which only works while the body stays at or
            // below 255 bytes.
            byte[] a = Aarq("");                            // ... AC 02 80 00 BE ...
            int ac = Array.IndexOf(a, (byte)0xAC);
            byte[] body = a.Skip(2).Take(ac - 2).Concat(new byte[] { 0xAC, 0x81, (byte)(pw.Length + 3), 0x80, 0x81, (byte)pw.Length })
                .Concat(pw).Concat(a.Skip(ac + 4)).ToArray();
            return new byte[] { 0x60, 0x81, (byte)body.Length }.Concat(body).ToArray();
        }

        static byte[] DateTimeBytes(DateTime t)
        {
            // The year is written as two bytes, high byte first, followed by month, day, 0xFF,
            // hour, minute and second. The trailing four bytes are fixed.
            return new byte[] { 0x09, 0x0C, (byte)(t.Year >> 8), (byte)t.Year, (byte)t.Month, (byte)t.Day, 0xFF,
                (byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0x00, 0x80, 0x00, 0x00 };
        }

        class Link : IDisposable
        {
            public TcpListener Meter;
            public TcpClient Client;
            public HDLCProtocol Hdlc;
            public List<HDLCProtocolState> States = new List<HDLCProtocolState>();
            public List<byte[]> Sent = new List<byte[]>(), Received = new List<byte[]>();

            public Link(MeterState state, ushort physicalAddress)
            {
                Meter = MeterStandIn.Program.Start(0, state);
                Client = new TcpClient("127.0.0.1", ((IPEndPoint)Meter.LocalEndpoint).Port);
                // With a 5 s read timeout, a meter that stops answering fails the read instead of
                // hanging the test.
                Client.GetStream().ReadTimeout = 5000;
                // The callbacks log each sent frame, a clone of each received array, and each
                // state change, so the tests can count the frames and check the order of states.
                HDLCParameters p = new HDLCParameters
                {
                    ClientMACAddress = 0x11, ServerAddressSize = 4, ServerUpperMACAddressValue = 1,
                    ServerLowerMACAddressValue = physicalAddress,
                    SentStreamCallback = b => Sent.Add(b), ReceivedStreamCallBack = b => Received.Add((byte[])b.Clone()),
                    StateChangeCallBack = s => States.Add(s),
                };
                Hdlc = new HDLCProtocol(p, Client.GetStream());
            }

            public void Dispose() { Client.Close(); Meter.Stop(); }
        }

        [Fact]
        public void ConnectSendReceiveDisconnectRound()
        {
            using (Link link = new Link(new MeterState(), 5678))
            {
                link.Hdlc.Connect();
                Assert.Equal(HDLCProtocolState.NRM, link.Hdlc.State);
                // The password matches the meter state's default, and association result 00 means
                // the association was accepted.
                string aare = XmlPduInterface.PduToXml(link.Hdlc.SendReceive(Aarq("12345678"))).ToString();
                Assert.Contains("<AssociationResult Value=\"00\" />", aare);     // accepted
                link.Hdlc.Poll();
                byte[] serial = link.Hdlc.SendReceive(new byte[] { 0xC0, 0x01, 0xC1, 0x00, 0x01, 0x00, 0x00, 0x60, 0x01, 0x00, 0xFF, 0x02, 0x00 }).ToArray();
                Assert.Equal(new byte[] { 0xC4, 0x01, 0xC1, 0x00, 0x09, 0x08 }.Concat(Encoding.ASCII.GetBytes("12345678")), serial);
                link.Hdlc.Disconnect();
                // Only two state changes are recorded: NRM on Connect and NDM on Disconnect.
                Assert.Equal(new[] { HDLCProtocolState.NRM, HDLCProtocolState.NDM }, link.States.ToArray());
                // Each of the five sent frames got exactly one reply frame.
                Assert.Equal(link.Sent.Count, link.Received.Count);
                Assert.Equal(5, link.Sent.Count);           // SNRM, AARQ, RR, GET, DISC
            }
        }

        [Fact]
        public void ApduLongerThanOneInformationFieldBothWays()
        {
            MeterState state = new MeterState { Password = new string('7', 150) };
            using (Link link = new Link(state, 6678))
            {
                link.Hdlc.Connect();
                string aare = XmlPduInterface.PduToXml(link.Hdlc.SendReceive(LongAarq(Encoding.ASCII.GetBytes(state.Password)))).ToString();
                Assert.Contains("<AssociationResult Value=\"00\" />", aare);
                // At least one sent frame has bit 0x08 set in its second byte, the segmentation
                // bit of the frame format field. This shows the 150-byte password went out in
                // several frames.
                Assert.Contains(link.Sent, f => (f[1] & 0x08) != 0);

                DateTime day = state.Now.Date.AddDays(-1);
                List<byte> get = new List<byte> { 0xC0, 0x01, 0xC1, 0x00, 0x07, 0x01, 0x00, 0x63, 0x01, 0x00, 0xFF, 0x02, 0x01, 0x01,
                    0x02, 0x04, 0x02, 0x04, 0x12, 0x00, 0x08, 0x09, 0x06, 0x00, 0x00, 0x01, 0x00, 0x00, 0xFF, 0x0F, 0x02, 0x12, 0x00, 0x00 };
                get.AddRange(DateTimeBytes(day));
                // The range runs from 00:00 to 24 × 60 − 15 = 1425 minutes, which is 23:45. That
                // is 96 entries at the default period.
                get.AddRange(DateTimeBytes(day.AddMinutes(24 * 60 - state.ProfilePeriod)));
                get.AddRange(new byte[] { 0x01, 0x00 });
                byte[] buffer = link.Hdlc.SendReceive(get.ToArray()).ToArray();
                Assert.Contains(link.Received, f => (f[1] & 0x08) != 0);
                Assert.Equal(new byte[] { 0xC4, 0x01, 0xC1, 0x00, 0x01, 96 }, buffer.Take(6));
                // The reply is a 6-byte header followed by 96 entries of 46 bytes each.
                Assert.Equal(6 + 96 * 46, buffer.Length);
                // Bytes 23 to 26 hold the first entry's first value as a big-endian integer, in
                // thousandths of the profile value.
                uint first = (uint)(buffer[23] << 24 | buffer[24] << 16 | buffer[25] << 8 | buffer[26]);
                Assert.Equal((uint)Math.Round(state.ProfileValues(day)[0] * 1000), first);
                link.Hdlc.Disconnect();
            }
        }

        /// <summary>Answers each read from the given meter bytes; what is written is dropped.</summary>
        class FakeMeterStream : MemoryStream
        {
            public FakeMeterStream(params byte[] answers) : base(answers) { }
            public override void Write(byte[] buffer, int offset, int count) { }
        }

        [Fact]
        public void BadFcsAndUnexpectedFrameKindEndInEzHdlcException()
        {
            HDLCParameters p = new HDLCParameters { ClientMACAddress = 0x10, ServerAddressSize = 4, ServerUpperMACAddressValue = 1, ServerLowerMACAddressValue = 17 };
            byte[] ua = { 0x7E, 0xA0, 0x0A, 0x21, 0x00, 0x02, 0x00, 0x23, 0x73, 0x4C, 0xE7, 0x7E };
            byte[] dm = { 0x7E, 0xA0, 0x0A, 0x21, 0x00, 0x02, 0x00, 0x23, 0x1F, 0x26, 0x4E, 0x7E };
            byte[] badUa = (byte[])ua.Clone();
            // Index 9 lies in the two bytes before the closing flag, so flipping one bit there
            // breaks only the frame check.
            badUa[9] ^= 0x01;

            EzHdlcException e = Assert.Throws<EzHdlcException>(() => new HDLCProtocol(p, new FakeMeterStream(badUa)).Connect());
            Assert.Equal(EzHdlcExceptionKind.Frame, e.Kind);

            // Connect consumes the UA, so the first reply SendReceive meets is the DM frame.
            HDLCProtocol hdlc = new HDLCProtocol(p, new FakeMeterStream(ua.Concat(dm).ToArray()));
            hdlc.Connect();
            e = Assert.Throws<EzHdlcException>(() => hdlc.SendReceive(new byte[] { 0x62, 0x00 }));
            Assert.Equal("Unexpected frame kind", e.Message);
        }
    }
}
