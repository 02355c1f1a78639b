/*
 * Holds a byte string with either a fixed Size or, when Size is -1, a variable length sent as a
 * length prefix before the bytes. Subclasses set Size before calling LoadFromXml or LoadfromPdu,
 * since both check or read against it. XML carries the bytes as one hex string attribute.
 */
namespace DrariNix.XmlPdu.Infra
{
	public class OctetString : CosemPduBase {
	
		public byte[] Value { get; private set; }
		
		public int Size { get; protected set; }
		
		public void LoadFromXml(XMLParser parser) {
			Value = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(Auto.XMLIDs.XMLValue));
	  
			if (Size != -1 && Value.Length != Size) {
				throw new XmlPduException("OctetString: Illegal data size, expected " + Size + " found " + Value.Length);
			}
		}
	
		override public void ToPdu(PduOutputStream pdu) {
			int Loops;
	
			if (Size == -1) {
				// PDU Encoding prefix
				Misc.encodeVarLengthUnsignedInteger(pdu, Value.Length);
				Loops = Value.Length;
			} else {
				Loops = Size;
			}
	
			for (int i = 0; i < Loops; i++) {
				pdu.WriteByte(Value[i]);
			}
		}
		
		public void LoadfromPdu(PduInputStream pdu) {
			int PDUSize;
			
			if (Size == -1) {
				PDUSize = Misc.decodeVarLengthUnsignedInteger(pdu);
			} else {
				PDUSize = Size;
			}
	
			System.IO.MemoryStream buf = new System.IO.MemoryStream();
			
			for (int i = 0; i < PDUSize; ++i) {
				int b = pdu.Read();
				// A negative read means the stream ended, so a short PDU throws with the count of
				// bytes that did arrive.
				if (b < 0) {
					throw new XmlPduException("OctetString: unexpected end of PDU, expected " + PDUSize + " found " + i);
				}
				buf.WriteByte((byte) b);
			}
			
			Value = buf.ToArray();
		}
	
		override public void ToXml(XmlStringBuffer xml) {
			xml.emitTagAttrLine(xmlId, Auto.XMLIDs.XMLValue, Misc.byteArraytoHexStr(Value), 1);
		}
	}
}
