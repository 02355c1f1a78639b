/*
 * Helper conversions shared by the element classes: between byte arrays, hex text, bit strings
 * written as 0 and 1 characters, and the byte layouts used on the PDU stream. Hex parsing accepts
 * only digits and uppercase A to F, and hex output is uppercase. The encode methods have matching
 * decode methods, for example packBERBitString and decodeBERBitStringHexStr or the two
 * variable-length integer methods, so a change to one side must be made to the other.
 */
namespace DrariNix.XmlPdu.Infra {
    
    using System;
    using System.Text;

    public class Misc {

        /// <summary>
        /// Expands bytes into one character per bit, most significant bit first, stopping after
        /// bitQty bits so trailing padding is dropped. The byte count must be exactly bitQty
        /// rounded up to whole bytes: with bitQty 10, bytes {0xC0, 0x40} give "1100000001".
        /// </summary>
        public static StringBuilder AXDRBitStringToBinHexStr(byte[] bytes, int bitQty) {
            int bitMask = 0, byteIdx = 0;
            byte currentByte = 0;
            StringBuilder binHexStr = new StringBuilder();
            if (bitQty <= 0 || bytes.Length != (bitQty + 7) / 8) {
                throw new XmlPduException("AXDRBitStringToBinHexStr: Illegal byte qty");
            }
            for (int i = 1; i <= bitQty; i++) {
                if (bitMask == 0) {
                    bitMask = 0x80;
                    currentByte = bytes[byteIdx++];
                }
                if ((bitMask & currentByte) != 0) {
                    binHexStr.Append("1");
                } else {
                    binHexStr.Append("0");
                }
                bitMask >>= 1;
            }
            return binHexStr;
        }

        /// <summary>
        /// Inverse of AXDRBitStringToBinHexStr: it packs the characters most significant bit first
        /// and pads the final byte with zero bits, so "101" gives {0xA0}.
        /// </summary>
        public static byte[] binHexStrToAXDRBitString(StringBuilder binHexStr) {
            byte currentByte = 0;
            int byteIdx = 0;
            if (binHexStr.Length == 0) {
                throw new XmlPduException("Empty BinHexStr");
            }    
            byte[] bytes = new byte[(binHexStr.Length + 7) / 8];
            int bitMask = 0x80;
            for (int i = 0; i < binHexStr.Length; i++) {
                switch (binHexStr[i]) {
                case '1' : 
                    currentByte |= (byte)bitMask;
                    break;
                case '0' :
                    break;
                default:
                    throw new XmlPduException("Illegal character in BinHexStr");
                }
                bitMask >>= 1;
                if (bitMask == 0) {
                    bytes[byteIdx++] = currentByte;
                    currentByte = 0;
                    bitMask = 0x80;
                }
            }
            // A partly filled last byte is stored here, while a length that is a multiple of 8 has
            // already been flushed inside the loop.
            if (bitMask != 0x80) {
                bytes[byteIdx++] = currentByte;
            }
            return bytes;
        }
        
        /// <summary>
        /// Writes two uppercase hex digits per byte with no separator, so {0x0A, 0xFF} gives
        /// "0AFF".
        /// </summary>
        public static StringBuilder byteArraytoHexStr(byte[] s) {
            StringBuilder hexStr = new StringBuilder();
            for (int i = 0; i < s.Length; i++) {
                hexStr.Append(toHexChar((s[i] >> 4) & 0x0F));
                hexStr.Append(toHexChar((s[i]) & 0x0F));
            }
            return hexStr;
        }
        
        public static string byteToHex(byte data) {
            StringBuilder hexStr = new StringBuilder();
            hexStr.Append(toHexChar((data >> 4) & 0x0F));
            hexStr.Append(toHexChar((data) & 0x0F));
            return hexStr.ToString();
        }
        
        /// <summary>
        /// Reads a length byte that counts the unused-bit byte plus the content bytes, then the
        /// number of unused bits in the last content byte, then the content. For 03 06 A5 C0, the
        /// length 3 leaves two content bytes, and the result is "10100101" followed by the two top
        /// bits of C0, "11".
        /// </summary>
        public static StringBuilder decodeBERBitStringHexStr(PduInputStream pdu) {
            int byteCount, bitCount, boundsBitCount;
            int aByte;

            StringBuilder bitString = new StringBuilder();
            byteCount = pdu.Read();
            bitCount = pdu.Read();
            ///Read only the byte count -1 because one is a byte count unused
            byteCount--;
            while (byteCount > 0) {
                aByte = pdu.Read();
                byteCount--;
                if (byteCount == 0) {
                    /// That is the last byte, not all the bits are set
                    boundsBitCount = 8 - bitCount;
                } else {
                    boundsBitCount = 8;
                }
                while (boundsBitCount > 0) {
                    if ((aByte & 0x80) != 0) {
                        bitString.Append('1');
                    } else {
                        bitString.Append('0');
                    }
                    aByte = (aByte & 0x7F) << 1;
                    boundsBitCount--;
                }
            }
            return bitString;    
        }
        
        /// <summary>
        /// Reads one length byte followed by that many bytes, each taken as one character.
        /// </summary>
        public static StringBuilder decodeGraphicByteStringStr(PduInputStream pdu) {
            char c;        
            int byteCount = pdu.Read();
            StringBuilder graphicByteString = new StringBuilder();
            for (; byteCount > 0; byteCount--) {
                c = (char)pdu.Read();
                graphicByteString.Append(c);
            }
            return graphicByteString;
        }
        
        /// <summary>
        /// Expects the fixed object encoding written by encodeObjectByteStr, optionally after tag
        /// 6. After the constant prefix, the pair 1,1 or 1,2 names LN or SN, and the pair 2,1 or
        /// 2,2 names LOW_SECURITY or HIGH_SECURITY. Any other pair throws.
        /// </summary>
        public static StringBuilder decodeObjectStr(PduInputStream pdu, bool withTag) {
            if (withTag) {
                pdu.Expect(6);
            }
            pdu.Expect(0x07); // Object size, has to be 7
            pdu.Expect(0x60);
            pdu.Expect(0x85);
            pdu.Expect(0x74); 
            pdu.Expect(0x05);
            pdu.Expect(0x08);
            int tag = pdu.Read();
            switch(tag) {
            case 1 : // Context name
                tag = pdu.Read();
                switch(tag) {
                case 1 :
                    return new StringBuilder("LN");
                case 2 :
                    return new StringBuilder("SN");
              default:
                    throw new XmlPduException("Unknown context name encoding");
                }
            case 2 :
                tag = pdu.Read();
                switch (tag) {
                case 1:
                    return new StringBuilder("LOW_SECURITY");
                case 2 :
                    return new StringBuilder("HIGH_SECURITY");
                default:
                    throw new XmlPduException("Unknown mechanism name encoding");                
                }
            default :
                throw new XmlPduException("Unknown object identifier");                    
            }
        }
        
        /// <summary>
        /// A first byte below 0x80 is the value itself. 0x81 means one value byte follows, and 0x82
        /// means two, high byte first, so 82 01 2C decodes to 300. Longer forms throw.
        /// </summary>
        public static int decodeVarLengthUnsignedInteger(PduInputStream pdu) {
            byte firstByte = (byte)pdu.Read();
            if ((firstByte & 0x80) != 0) {
                switch (firstByte & 0x7F) {
                case 0x01 : 
                    return pdu.Read();                
                case 0x02 :
                    int highByte = pdu.Read();
                    return ((highByte << 8) + pdu.Read());
                default :
                    throw new XmlPduException("Length " + firstByte + " of variable-length integer is not implemented");
                }
            } else {
                return firstByte;
            }
        }
        
        /// <summary>
        /// Tag 3, when requested, is followed by the length, unused-bit count and content written
        /// by packBERBitString.
        /// </summary>
        public static void encodeBitStringByteStr(StringBuilder data, PduOutputStream pdu, bool withTag) {
            if (withTag) {
                pdu.WriteByte((byte)3);
            }
            packBERBitString(data, pdu);
        }
        
        /// <summary>
        /// The length is a single byte, and each character is reduced to its low eight bits, which
        /// decodeGraphicByteStringStr reads back as characters.
        /// </summary>
        public static void encodeGraphicByteStr(StringBuilder data, PduOutputStream pdu, bool withTag) {
            if (withTag) {
                pdu.WriteByte((byte)19);
            }
            pdu.WriteByte((byte)data.Length);
            for (int i = 0; i < data.Length; i++) {
                pdu.WriteByte((byte)data[i]);
            }
        }
        
        /// <summary>
        /// Writes the same constant prefix that decodeObjectStr expects, then the two-byte selector
        /// for the name in data. Names are matched exactly, case included.
        /// </summary>
        public static void encodeObjectByteStr(StringBuilder data, PduOutputStream pdu, bool withTag) {
            if (withTag) {
                pdu.WriteByte((byte)6);
            }
            pdu.WriteByte((byte)0x07);
            pdu.WriteByte((byte)0x60);
            pdu.WriteByte((byte)0x85);
            pdu.WriteByte((byte)0x74);
            pdu.WriteByte((byte)0x05);
            pdu.WriteByte((byte)0x08);
            string id = data.ToString();
            if (id.Equals("LN")) {
                pdu.WriteByte((byte)0x01);
                pdu.WriteByte((byte)0x01);
            } else if (id.Equals("SN")) {
                pdu.WriteByte((byte)0x01);
                pdu.WriteByte((byte)0x02);
            } else if (id.Equals("HIGH_SECURITY")) {
                pdu.WriteByte((byte)0x02);
                pdu.WriteByte((byte)0x02);
            } else {
                if (id.Equals("LOW_SECURITY")) {
                    pdu.WriteByte((byte)0x02);
                    pdu.WriteByte((byte)0x01);
                } else {
                    throw new XmlPduException("Unknown identifier " + id);
                }
            }
        }
        
        /// <summary>
        /// Chooses the shortest of the three forms that decodeVarLengthUnsignedInteger reads: 100
        /// is the single byte 64, 200 is 81 C8, and 300 is 82 01 2C. Values above 65535 throw.
        /// </summary>
        public static void encodeVarLengthUnsignedInteger(PduOutputStream pdu, int value) {
            if (value <= 127) {
                pdu.WriteByte((byte)value);
            } else if (value <= 255) {
                pdu.WriteByte((byte)0x81);
                pdu.WriteByte((byte)value);
            } else if (value <= 65535) {
                pdu.WriteByte((byte)0x82);
                pdu.WriteByte((byte)(value / 256));
                pdu.WriteByte((byte)(value % 256));                
            } else {
                throw new XmlPduException("Coding of variable-lenght integer " + value + " not implemented");
            }
        }
        
        /// <summary>
        /// Spaces are skipped, and the array is sized as half the count of non-space characters, so
        /// "0A 1F" gives {0x0A, 0x1F}. With an odd digit count, as in "ABC", the last digit never
        /// completes a byte and is dropped.
        /// </summary>
        public static byte[] hexStrToByteArray(StringBuilder s) {
            byte[] bytes = new byte[s.ToString().Replace(" ", "").Length / 2];
            int i = 0, j = 0, v = 0, k = 0;
            for (; i < s.Length; i++) {
                if (s[i] >= '0' && s[i] <= '9') {
                    v = (v << 4) + s[i] - '0';
                    j++;
                } else if (s[i] >= 'A' && s[i] <= 'F' ) {
                    v = (v << 4) + s[i] - 'A' + 10;
                    j++;
                } else if (s[i] != ' ') {
                    throw new XmlPduException("HexStrToByteStr: Illegal character");
                }
                if (j == 2) {
                    bytes[k++] = (byte)v;
                    v = 0;
                    j = 0;
                }
            }
            return bytes;
        }
        
        /// <summary>
        /// Uses the same digit parsing as hexStrToByteArray, but each decoded byte becomes one
        /// character, so "4142" gives "AB".
        /// </summary>
        public static StringBuilder hexStrToVisibleStr(StringBuilder s) {
            StringBuilder b = new StringBuilder();
            int i = 0, j = 0, v = 0;
            for (; i < s.Length; i++) {
                if (s[i] >= '0' && s[i] <= '9') {
                    v = (v << 4) + s[i] - '0';
                    j++;
                } else if (s[i] >= 'A' && s[i] <= 'F' ) {
                    v = (v << 4) + s[i] - 'A' + 10;
                    j++;
                } else if (s[i] != ' ') {
                    throw new XmlPduException("HexStrToByteStr: Illegal character");
                }
                if (j == 2) {
                    b.Append((char) v);
                    v = 0;
                    j = 0;
                }
            }
            return b;
        }
        
        /// <summary>
        /// Accumulates digits most significant first with no separators allowed, so "1A" gives 26.
        /// More than eight digits shift the leading ones out of the int.
        /// </summary>
        public static int hexToInt(StringBuilder s) {
            int i, v = 0;
            
            for (i = 0; i < s.Length; i++) {
                v <<= 4;
                char c = s[i];
                if (c >= '0' && c <= '9') {
                    v += c - '0';
                } else if (c >= 'A' && c <= 'F') {
                    v += c - 'A' + 10;
                } else {
                    throw new XmlPduException("hexToInt: illegal character");
                }
            }
            return v;
        }
        
        /// <summary>
        /// Writes the low 16 bits as four digits, or, with limitOutput, only two digits when n is
        /// below 256. So 26 gives "001A" normally and "1A" when limited.
        /// </summary>
        public static StringBuilder intToHex(int n, bool limitOutput) {
            StringBuilder hexStr = new StringBuilder();            
            if (!limitOutput) {
                hexStr.Append(toHexChar((n >> 12) & 0x0F));
                hexStr.Append(toHexChar((n >> 8) & 0x0F));
                hexStr.Append(toHexChar((n >> 4) & 0x0F));
                hexStr.Append(toHexChar((n) & 0x0F));
            } else {
                if (n >= 256) {
                    hexStr.Append(toHexChar((n >> 12) & 0x0F));
                    hexStr.Append(toHexChar((n >> 8) & 0x0F));
                }
                hexStr.Append(toHexChar((n >> 4) & 0x0F));
                hexStr.Append(toHexChar((n) & 0x0F));
            }
            return hexStr;
        }

        /// <summary>
        /// Writes two placeholder bytes, packs the characters most significant bit first, then
        /// overwrites the placeholders with the length and the unused-bit count. "1010010111"
        /// becomes 03 06 A5 C0: two content bytes plus the count byte give length 3, and 2 bits
        /// used in the last byte leave 6 unused.
        /// </summary>
        public static void packBERBitString(StringBuilder data, PduOutputStream pdu) {
            byte[] mask = new byte[] {
                0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01
            };
            int j, count = 0, bitCount = 0;
            int currentByte = 0;
            // The placeholders' position is remembered because setValueAt writes into them once
            // the content length is known.
            int startPos = (int) pdu.Length;
            pdu.WriteByte((byte) 0x00);
            pdu.WriteByte((byte) 0x00);
            for (j = 0; j < data.Length; j++) {
                if (data[j] == '0' | data[j] == '1') {
                    ///An oportunity to write a byte
                    if (bitCount == 8) {
                        pdu.WriteByte((byte) currentByte);
                        bitCount = 0;
                        currentByte = 0;
                    }
                    /// Prepare the bit
                    if (data[j] == '1') {
                        currentByte |= mask[bitCount];
                    }
                    bitCount++;
                    count++;
                } else {
                    throw new XmlPduException("packBERBitString: illegal character");
                }
            }
            if (bitCount > 0) {
                ///Write the last byte
                pdu.WriteByte((byte) currentByte);
            }
            ///Replace the count
            pdu.setValueAt(startPos, (int) pdu.Length - startPos - 1);
            // bitCount is 8 when the data fills its last byte exactly, which gives 0 unused bits.
            pdu.setValueAt(startPos + 1, 8 - bitCount);
        }

        /// <summary>
        /// Only meaningful for 0 to 15, where 10 to 15 map to uppercase A to F.
        /// </summary>
        public static char toHexChar(int i) {
            if (0 <= i && i <= 9) {
                return (char)('0' + i);
            }            
            return (char)('A' + i - 10);
        }

        /// <summary>
        /// Each character's low eight bits become two hex digits, so "AB" gives "4142".
        /// </summary>
        public static StringBuilder visibleStrtoHexStr(StringBuilder s) {
            StringBuilder hexStr = new StringBuilder();
            int i;
            
            for (i = 0; i < s.Length; i++) {
                hexStr.Append(toHexChar((s[i] >> 4) & 0x0F));
                hexStr.Append(toHexChar((s[i]) & 0x0F));
            }
            return hexStr;
        }

    }
}
