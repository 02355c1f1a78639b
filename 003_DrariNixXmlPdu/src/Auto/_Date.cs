/*
 * Reads a date as an octet string of fixed size 5, from XML or from a PDU; Size is set to 5 before
 * each load call.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
//Date ::= OCTET STRING (SIZE (5))

public class _Date : OctetString {

  public _Date(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;
    Size = 5;
    parser.XMLAssertStartTag(xmlId);
    LoadFromXml(parser);
    parser.next();
  }
  

  public _Date(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;
    Size = 5;
    LoadfromPdu(pdu);
  }
}
}
#pragma warning restore 1591
