#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
//FloatingPoint
//	::= OCTET STRING (SIZE (4))
//-- floating point value according to IEEE 754
//-- as a float32 type

public class _FloatingPoint : OctetString {

  public _FloatingPoint(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;
	// Size stays 4, the octet width of an IEEE 754 float32, and precedes loading.
	Size = 4;
	parser.XMLAssertStartTag(xmlId);
	LoadFromXml(parser);
	parser.next();
  }


  public _FloatingPoint(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;
	Size = 4;
	LoadfromPdu(pdu);
  }
}
}
#pragma warning restore 1591
