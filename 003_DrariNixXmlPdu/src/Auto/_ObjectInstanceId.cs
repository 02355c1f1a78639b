/*
 * An octet string whose Size is set to 6 before the OctetString loaders read it from XML or a PDU.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ObjectInstanceId : OctetString {

		public
		 _ObjectInstanceId(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			Size = 6;
			parser.XMLAssertStartTag(xmlId);
			LoadFromXml(parser);
			parser.next();
		}

		public
		 _ObjectInstanceId(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			Size = 6;
			LoadfromPdu(pdu);
		}
	}
}
