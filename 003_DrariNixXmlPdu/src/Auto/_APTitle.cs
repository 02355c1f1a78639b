/*
 * Builds an octet-string element from XML or PDU input by handing decoding to BEROctetStr, and
 * inherits its encoding and XML output unchanged.
 */
using DrariNix.XmlPdu.Infra;

	
namespace DrariNix.XmlPdu.Auto  {
public class _APTitle : BEROctetStr  {

//direct from xml
	public _APTitle(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;

		parser.XMLAssertStartTag(xmlId);
		LoadFromXml(parser);
		parser.next();
	}


//  from pdu 
	public _APTitle(int xmlId, PduInputStream pdu) {

		this.xmlId = xmlId;
		LoadfromPdu(pdu);
	}



}
}
