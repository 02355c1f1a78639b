/*
 * Holds a signed 16-bit object name, written in XML as a hex string attribute and in the PDU
 * through a ValueBox(2, 1). The same ValueBox arguments appear in all four methods, which keeps
 * the XML and PDU encodings in step.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _ObjectName : CosemPduBase {
		public short Value { get; set; }
	
		public _ObjectName(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] v = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
			// Exactly two bytes, four hex digits, are required.
			if (v.Length != 2) {
				throw new XmlPduException("Illegal data size, expected " + 2 + " ,found " + v.Length);
			}
			ValueBox bc = new ValueBox(2, 1);
			bc.setValue(v);
			Value = bc.asshort();
			parser.next();
		}
	
		override public void ToPdu(PduOutputStream pdu) {
			ValueBox bc = new ValueBox(2, 1);
			bc.setValue(Value);
			bc.toPdu(pdu);
		}
	
		public _ObjectName(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			ValueBox bc = new ValueBox(2, 1);
			bc.fromPdu(pdu);
			Value = bc.asshort();
		}
	
		override public void ToXml(XmlStringBuffer xml) {
			ValueBox bc = new ValueBox(2, 1);
			bc.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, bc.toHexStr(), 1);
		}
	}
}
