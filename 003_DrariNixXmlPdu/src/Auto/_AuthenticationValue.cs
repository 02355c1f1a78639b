/*
 * Reads an authentication value as an octet string, from either an XML element or a PDU, and
 * leaves the loading itself to the BEROctetStr base.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
public class _AuthenticationValue : BEROctetStr {
  public _AuthenticationValue(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;

    parser.XMLAssertStartTag(xmlId);
    LoadFromXml(parser);
    parser.next();
  }


  public _AuthenticationValue(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;

    LoadfromPdu(pdu);
  }
}
}
#pragma warning restore 1591
