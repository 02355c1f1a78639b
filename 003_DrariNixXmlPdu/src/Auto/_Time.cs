/*
 * A four-byte OctetString: Size is set before each load, so XML hex must give exactly 4 bytes and
 * the PDU holds no length prefix.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _Time : OctetString {
		
		public _Time(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			Size = 4;
			parser.XMLAssertStartTag(xmlId);
			LoadFromXml(parser);
			parser.next();
		}
	
		public _Time(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			Size = 4;
			LoadfromPdu(pdu);
		}
	}
}
