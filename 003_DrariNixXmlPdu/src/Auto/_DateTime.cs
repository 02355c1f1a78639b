/*
 * A 12-byte OctetString: Size is set before each load, so XML hex must decode to exactly 12 bytes
 * and the PDU holds no length prefix.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _DateTime : OctetString {
		
		public _DateTime(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			Size = 12;
			parser.XMLAssertStartTag(xmlId);
			LoadFromXml(parser);
			parser.next();
		}
	
		public _DateTime(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			Size = 12;
			LoadfromPdu(pdu);
		}
	}
}
