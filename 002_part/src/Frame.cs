/*
 * Builds and parses HDLC type-3 frames as byte arrays. GetPDUByteStream lays out the flags, the
 * format and length bytes, both addresses, the control byte and any information. It then fills in
 * the length and check sums in place. SetFromPduByteStr checks the flags, format, length and FCS
 * before it reads the fields back. FrameAddress encodes and decodes the 1-, 2- or 4-byte address
 * fields, GetControl and SetControl map Kind, PollFinal and the sequence numbers to and from the
 * control byte, and Crc computes both check sums, which PutCrc stores low byte first.
 */
using System;

namespace DrariNix.EzHdlc
{
    /// <summary>
    /// HDLC frame (IEC 62056-46, frame format type 3)
    /// </summary>
    /// <remarks>
    /// 7E | A0|S|length | destination | source | control | [HCS info] | FCS | 7E
    /// HCS and FCS : CRC-16/X.25, low byte first
    /// </remarks>
    public class Frame
    {
        /// <summary>
        /// Opening and closing delimiter; a received frame must start and end with it.
        /// </summary>
        const byte              Flag = 0x7E;
        /// <summary>
        /// Upper nibble of the first format byte; a received frame whose b[1] &amp; 0xF0 differs is
        /// rejected.
        /// </summary>
        const byte              FormatType3 = 0xA0;
        /// <summary>
        /// Sits at the same position in every kind of control byte, so SetControl can mask it out
        /// before it matches the unnumbered codes.
        /// </summary>
        const byte              PollFinalBit = 0x10;

        /// <summary>
        /// Kind of frame, given by the control field
        /// </summary>
        public enum FrameKind
        {
            I,
            RR,
            RNR,
            SNRM,
            DISC,
            UA,
            DM,
            FRMR,
            UI,
        }

        /// <summary>
        /// HDLC address : upper and lower address, 1, 2 or 4 bytes
        /// </summary>
        public class FrameAddress
        {
            /// <summary>
            /// For a 1-byte address the single value is kept here and Lower is 0.
            /// </summary>
            public int          Upper { get; private set; }
            public int          Lower { get; private set; }
            /// <summary>
            /// Write accepts only 1, 2 and 4, and Read produces only these sizes.
            /// </summary>
            public int          Size { get; private set; }

            public FrameAddress(int upper, int lower, int size)
            {
                Upper = upper;
                Lower = lower;
                Size = size;
            }

            //7 bits a byte shifted left by one, lowest bit set on the last byte
            internal void Write(System.IO.MemoryStream s)
            {
                // Example, size 4 with Lower 300: the high part 300 >> 7 = 2 gives byte 0x04 and
                // the low part gives (byte)600 | 1 = 0x59; Read turns them back into (2 << 7) | 44
                // = 300. Each byte carries 7 bits, so a 4-byte value round-trips from 0 to 16383.
                switch (Size)
                {
                    case 1:
                        s.WriteByte((byte)((Upper << 1) | 1));
                        break;
                    case 2:
                        s.WriteByte((byte)(Upper << 1));
                        s.WriteByte((byte)((Lower << 1) | 1));
                        break;
                    case 4:
                        s.WriteByte((byte)((Upper >> 7) << 1));
                        s.WriteByte((byte)(Upper << 1));
                        s.WriteByte((byte)((Lower >> 7) << 1));
                        s.WriteByte((byte)((Lower << 1) | 1));
                        break;
                    default:
                        throw new EzHdlcException("Illegal address size", EzHdlcExceptionKind.Frame);
                }
            }

            internal static FrameAddress Read(byte[] b, ref int pos, int end)
            {
                int     start = pos;

                // Every byte before the terminating one must have its low bit clear; the search
                // stops at end, so it cannot run into the FCS.
                while (pos < end && (b[pos] & 1) == 0)
                    pos++;
                if (pos >= end)
                    throw new EzHdlcException("Address not terminated", EzHdlcExceptionKind.Frame);
                pos++;
                // Counts the bytes from start through the terminating byte; an address of 3 bytes
                // or of more than 4 is rejected.
                switch (pos - start)
                {
                    case 1:
                        return new FrameAddress(b[start] >> 1, 0, 1);
                    case 2:
                        return new FrameAddress(b[start] >> 1, b[start + 1] >> 1, 2);
                    case 4:
                        return new FrameAddress(((b[start] >> 1) << 7) | (b[start + 1] >> 1), ((b[start + 2] >> 1) << 7) | (b[start + 3] >> 1), 4);
                    default:
                        throw new EzHdlcException("Illegal address size", EzHdlcExceptionKind.Frame);
                }
            }
        }

        public FrameKind                Kind { get; set; }
        public FrameAddress             SrcAddress { get; set; }
        public FrameAddress             DstAddress { get; set; }
        public bool                     PollFinal { get; set; }
        public bool                     Segmented { get; set; }
        public byte                     RSequenceNr { get; set; }
        public byte                     SSequenceNr { get; set; }
        /// <summary>
        /// information field (without HCS and FCS), null when the frame has none
        /// </summary>
        public System.IO.MemoryStream   Data { get; set; }

        /// <summary>
        /// The whole frame, both flags included
        /// </summary>
        /// <returns></returns>
        public byte[] GetPDUByteStream()
        {
            System.IO.MemoryStream  s = new System.IO.MemoryStream();
            // An empty Data stream is treated like null: the frame then has no HCS and no
            // information field.
            bool                    hasInfo = Data != null && Data.Length > 0;
            int                     length;
            byte[]                  b;

            s.WriteByte(Flag);
            // Two zero placeholders for the format bytes, because the length is only known once
            // the whole frame is laid out.
            s.WriteByte(0);                             //format, filled when the length is known
            s.WriteByte(0);
            DstAddress.Write(s);
            SrcAddress.Write(s);
            s.WriteByte(GetControl());
            if (hasInfo)
            {
                // Two zero bytes reserve the HCS slot; SetLength does not move Position, so it is
                // set to the end before the information is appended.
                s.SetLength(s.Length + 2);              //HCS
                s.Position = s.Length;
                // Copies Data's buffer from index 0 up to Length, whatever Data.Position is.
                s.Write(Data.GetBuffer(), 0, (int)Data.Length);
            }
            s.SetLength(s.Length + 3);                  //FCS and flag
            b = s.ToArray();
            // The length counts every byte except the two flags. Example with no information, a
            // 4-byte destination and a 1-byte source: 1 + 2 + 4 + 1 + 1 + 2 + 1 = 12 bytes, so
            // length is 10, b[1] = 0xA0 and b[2] = 0x0A.
            length = b.Length - 2;
            // Length bits 8-10 go into the low three bits of the format byte and 0x08 carries
            // Segmented, so only 11 bits of length are stored.
            b[1] = (byte)(FormatType3 | (Segmented ? 0x08 : 0) | ((length >> 8) & 0x07));
            b[2] = (byte)length;
            if (hasInfo)
            {
                // The array ends with HCS, information, FCS and flag, so the HCS starts 2 +
                // Data.Length + 2 + 1 bytes before the end.
                int     hcsPos = b.Length - 5 - (int)Data.Length;

                // The HCS is written before the FCS because the FCS covers it. Both are computed
                // after b[1] and b[2] hold the length, which both also cover.
                PutCrc(b, hcsPos);
            }
            PutCrc(b, b.Length - 3);
            b[b.Length - 1] = Flag;
            return b;
        }

        /// <summary>
        /// Sets every field from a whole received frame (both flags included)
        /// </summary>
        /// <param name="b"></param>
        public void SetFromPduByteStr(byte[] b)
        {
            int     pos;
            int     length;
            byte    control;

            // Nine bytes is the smallest frame: two flags, two format bytes, one byte for each
            // address, the control byte and a two-byte FCS.
            if (b == null || b.Length < 9 || b[0] != Flag || b[b.Length - 1] != Flag)
                throw new EzHdlcException("Frame not delimited by flags", EzHdlcExceptionKind.Frame);
            if ((b[1] & 0xF0) != FormatType3)
                throw new EzHdlcException("Illegal frame format", EzHdlcExceptionKind.Frame);
            // Rebuilds the 11-bit length the same way GetPDUByteStream stores it.
            length = ((b[1] & 0x07) << 8) + b[2];
            if (length != b.Length - 2)
                throw new EzHdlcException("Illegal frame length", EzHdlcExceptionKind.Frame);
            // The FCS covers every byte between the opening flag and the FCS itself and is
            // compared as a little-endian value.
            if (Crc(b, 1, b.Length - 4) != (b[b.Length - 3] | (b[b.Length - 2] << 8)))
                throw new EzHdlcException("FCS error", EzHdlcExceptionKind.Frame);
            Segmented = (b[1] & 0x08) != 0;
            pos = 3;
            // Address reading is bounded by the FCS start, so an unterminated address throws
            // instead of consuming the check bytes.
            DstAddress = FrameAddress.Read(b, ref pos, b.Length - 3);
            SrcAddress = FrameAddress.Read(b, ref pos, b.Length - 3);
            if (pos >= b.Length - 3)
                throw new EzHdlcException("Control field missing", EzHdlcExceptionKind.Frame);
            control = b[pos++];
            SetControl(control);
            Data = null;
            // Any bytes between the control byte and the FCS mean an HCS follows; the HCS covers
            // the format bytes, both addresses and the control byte.
            if (pos < b.Length - 3)                     //information field
            {
                if (pos + 2 > b.Length - 3 || Crc(b, 1, pos - 1) != (b[pos] | (b[pos + 1] << 8)))
                    throw new EzHdlcException("HCS error", EzHdlcExceptionKind.Frame);
                pos += 2;
                // An HCS with nothing after it leaves Data null, which matches what
                // GetPDUByteStream writes for an empty Data.
                if (pos < b.Length - 3)
                {
                    Data = new System.IO.MemoryStream();
                    Data.Write(b, pos, b.Length - 3 - pos);
                    // Rewound so that callers read the information from its first byte.
                    Data.Position = 0;
                }
            }
        }

        byte GetControl()
        {
            byte    pf = PollFinal ? PollFinalBit : (byte)0;

            switch (Kind)
            {
                case FrameKind.I:
                    return (byte)(((RSequenceNr & 7) << 5) | pf | ((SSequenceNr & 7) << 1));
                case FrameKind.RR:
                    return (byte)(((RSequenceNr & 7) << 5) | pf | 0x01);
                case FrameKind.RNR:
                    return (byte)(((RSequenceNr & 7) << 5) | pf | 0x05);
                case FrameKind.SNRM:
                    return (byte)(0x83 | pf);
                case FrameKind.DISC:
                    return (byte)(0x43 | pf);
                case FrameKind.UA:
                    return (byte)(0x63 | pf);
                case FrameKind.DM:
                    return (byte)(0x0F | pf);
                case FrameKind.FRMR:
                    return (byte)(0x87 | pf);
                // Any Kind not listed above, which among the named values is only UI, gets the UI
                // code.
                default:
                    return (byte)(0x03 | pf);           //UI
            }
        }

        void SetControl(byte control)
        {
            PollFinal = (control & PollFinalBit) != 0;
            RSequenceNr = 0;
            SSequenceNr = 0;
            if ((control & 0x01) == 0)
            {
                Kind = FrameKind.I;
                RSequenceNr = (byte)(control >> 5);
                SSequenceNr = (byte)((control >> 1) & 7);
                return;
            }
            // Low bits 01 mark a supervisory frame; a low nibble other than that of RR or RNR
            // falls through to the exception after RSequenceNr has been set.
            if ((control & 0x03) == 0x01)
            {
                RSequenceNr = (byte)(control >> 5);
                switch (control & 0x0F)
                {
                    case 0x01:
                        Kind = FrameKind.RR;
                        return;
                    case 0x05:
                        Kind = FrameKind.RNR;
                        return;
                }
            }
            else
            {
                // The remaining codes are unnumbered frames, compared with the poll/final bit
                // removed so that either setting of it matches.
                switch (control & ~PollFinalBit)
                {
                    case 0x83:
                        Kind = FrameKind.SNRM;
                        return;
                    case 0x43:
                        Kind = FrameKind.DISC;
                        return;
                    case 0x63:
                        Kind = FrameKind.UA;
                        return;
                    case 0x0F:
                        Kind = FrameKind.DM;
                        return;
                    case 0x87:
                        Kind = FrameKind.FRMR;
                        return;
                    case 0x03:
                        Kind = FrameKind.UI;
                        return;
                }
            }
            throw new EzHdlcException("Unknown control field " + control.ToString("X2"), EzHdlcExceptionKind.Frame);
        }

        //CRC-16/X.25 at b[pos], b[pos+1] over the bytes from 1 to pos
        static void PutCrc(byte[] b, int pos)
        {
            // Covers b[1] through b[pos - 1], which is everything after the opening flag up to
            // pos.
            ushort  crc = Crc(b, 1, pos - 1);

            // Low byte first: a CRC of 0x1234 is stored as 0x34 then 0x12.
            b[pos] = (byte)crc;
            b[pos + 1] = (byte)(crc >> 8);
        }

        //CRC-16/X.25 : reflected polynomial 0x8408, start 0xFFFF, final inversion
        static ushort Crc(byte[] b, int offset, int count)
        {
            // Processes one byte at a time, least significant bit first; offset and count must
            // stay inside b.
            ushort  crc = 0xFFFF;

            for (int i = offset; i < offset + count; i++)
            {
                crc ^= b[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            return (ushort)~crc;
        }
    }
}
