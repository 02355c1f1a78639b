/*
 * Reads a visible string as a variable-length octet string from XML or PDU, setting Size to -1
 * before loading in both constructors.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _VisibleString
		: OctetString {
		public _VisibleString(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			Size = -1; // support variable length
			parser.XMLAssertStartTag(xmlId);
			this.LoadFromXml(parser);
			parser.next();
		}

		public _VisibleString(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			Size = -1; // support variable length
			this.LoadfromPdu(pdu);
		}
	}
}
