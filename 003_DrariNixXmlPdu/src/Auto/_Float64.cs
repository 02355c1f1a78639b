/*
 * Holds a double that travels in XML as a hex string of its bytes rather than as a decimal number,
 * and in the PDU as the bytes of a ValueBox(8, 3). Each method builds its own ValueBox with the
 * same arguments, so both forms share one encoding.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _Float64 : CosemPduBase {
		public double Value { get; set; }
	
		public _Float64(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] v = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
			// The hex text must decode to exactly 8 bytes, which is 16 hex digits.
			if (v.Length != 1 * 8) {
				throw new XmlPduException("Illegal data size, expected " + 1 * 8 + " ,found " + v.Length);
			}
			ValueBox bc = new ValueBox(8, 3);
			bc.setValue(v);
			Value = bc.asdouble();
			parser.next();
		}
	
		override public void ToPdu(PduOutputStream pdu) {
			ValueBox bc = new ValueBox(8, 3);
			bc.setValue(Value);
			bc.toPdu(pdu);
		}
	
		public _Float64(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			ValueBox bc = new ValueBox(8, 3);
			bc.fromPdu(pdu);
			Value = bc.asdouble();
		}
	
		override public void ToXml(XmlStringBuffer xml) {
			ValueBox bc = new ValueBox(8, 3);
			bc.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, bc.toHexStr(), 1);
		}
	}
}
