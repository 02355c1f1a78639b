/*
 * Converts a bit string between XML text of '0' and '1' characters and a PDU form made of a length
 * byte, an unused-bits byte and the bits packed most significant first. ToPdu reserves both header
 * bytes and patches them after packing. FromPdu reads the header and drops the unused low bits of
 * the last byte.
 */
namespace DrariNix.XmlPdu.Infra
{
	public class BERBitStr : CosemPduBase
	{
	
		public string Value;
		
		public BERBitStr() { }

		public BERBitStr(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			Value = parser.xmlGetAttributeValue(Auto.XMLIDs.XMLValue).ToString();
			parser.next();
		}
		
		public override void ToPdu(PduOutputStream pdu) {
			int p, Length1Pos;
			int NumberOfBitsInLastByte = 0;
			int BitCount = 0;
			int acc = 0;
	
			pdu.WriteByte(0); 
			Length1Pos = (int)pdu.Length - 1;
			pdu.WriteByte(0);
			
			for (p = 0; p < Value.Length; p++) {
				if (Value[p] == '0' || Value[p] == '1') {
					if (BitCount == 8) {
						pdu.WriteByte((byte) acc);
						BitCount = 0;
						acc = 0;
					}
					
					if (Value[p] == '1') {
						acc |= 1 << (7 - BitCount);
					}
					BitCount++;
					NumberOfBitsInLastByte++;
				} else {
					throw new XmlPduException("BERBitStr: illegal character - " + Value.Substring(p, 1));
				}
			}
			
			if (BitCount > 0) {
				pdu.WriteByte((byte) acc);
			}
	
			// For example, "10110" packs to 0xB0 with BitCount 5. The length byte becomes 2 (the
			// unused-bits byte plus one data byte) and the unused-bits byte becomes 3. Any
			// multiple of 8 bits gives 0 unused bits.
			pdu.setValueAt(Length1Pos, ((int) pdu.Length) - Length1Pos - 1);
			pdu.setValueAt(Length1Pos + 1, (8 - BitCount) % 8);
		}
		
		public BERBitStr(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		protected void FromPdu(PduInputStream pdu) {
			int length = pdu.ReadByte();
			int NumberOfBitsInLastByte = pdu.ReadByte();
			// The length counts the unused-bits byte too, so one is taken off before counting data
			// bytes.
			length--;
			int bits, oct, mask;
			System.Text.StringBuilder acc = new System.Text.StringBuilder();
			while (length > 0) {
				oct = pdu.ReadByte();
				length--;
				if (length == 0) {
					bits = 8 - NumberOfBitsInLastByte;
				} else {
					bits = 8;
				}
				mask = 0x80;
				while (bits > 0) {
					if ((oct & mask) != 0) {
						acc.Append('1');
					} else {
						acc.Append('0');
					}
					mask >>= 1;
					bits--;
				}
			}
			Value = acc.ToString();
		}
		
		override public void ToXml(XmlStringBuffer xml) {
			xml.emitTagAttrLine(xmlId, Auto.XMLIDs.XMLValue, new System.Text.StringBuilder(Value), 1);
		}
	}
}
