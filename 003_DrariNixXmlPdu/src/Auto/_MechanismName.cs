/*
 * Handles a mechanism name through the BERObjectIdentifier base. The XML constructor checks the
 * start tag, maps the Value attribute and then advances; the PDU constructor decodes the
 * identifier bytes.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	//
	//================================= _MechanismName ========
	//
	public class _MechanismName : BERObjectIdentifier
	{
		//
		//---------------------- constructor from XML
		//
		public _MechanismName(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			LoadFromXml(parser);
			parser.next();
		}
		//
		//-------------- constructor from PDU
		//
		public _MechanismName(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			LoadfromPdu(pdu);
		}	
	}
}
