/*
 * Converts an event notification, an optional time followed by an attribute descriptor and its
 * value, between XML and binary PDU form. Time is the only optional field. In XML it is present
 * only if its start tag comes first; in the PDU a flag byte in front of it says whether it
 * follows. A null Time means absent in every direction.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
////////////////////////////////////////////////////////////////////////////////////////////////
//
// Sequence 
//
////////////////////////////////////////////////////////////////////////////////////////////////


//EventNotificationRequest  ::=  SEQUENCE
//{
//    time                        OCTET STRING	(SIZE(9))   OPTIONAL,
//    attribute-descriptor        Attribute-Descriptor,
//    attribute-value             Data
//}


public class _EventNotificationRequest : CosemPduBase {
	public _DateTime Time;
	public _AttributeDescriptor AttributeDescriptor;
	public _Data AttributeValue;

  public _EventNotificationRequest(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;
	parser.xmlAssertStartTagAndNext(xmlId);
	// If the next element is not Time, Time stays null and that same element is parsed as the
	// attribute descriptor.
	if (parser.isStartTag(XMLIDs.XMLTime)) {
		Time = new _DateTime(XMLIDs.XMLTime, parser);
	}
	AttributeDescriptor = new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, parser);
	AttributeValue = new _Data(XMLIDs.XMLAttributeValue, parser);
	parser.xmlAssertStopTagAndNext(xmlId);
  }


  public override void ToPdu(PduOutputStream pdu) {
	if (Time != null) {
		// Writes flag 1 followed by the time, or flag 0 alone when Time is absent; for example, an
		// absent Time adds a single 0 byte.
		pdu.WriteByte(1);
		Time.ToPdu(pdu);
	} else {
		pdu.WriteByte(0);
	}
	AttributeDescriptor.ToPdu(pdu);
	AttributeValue.ToPdu(pdu);
  }


  public _EventNotificationRequest(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	// Any nonzero flag, not only 1, is taken to mean the time is present.
	if (pdu.ReadByte() != 0) {
		Time = new _DateTime(XMLIDs.XMLTime, pdu);
	}
	AttributeDescriptor = new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, pdu);
	AttributeValue = new _Data(XMLIDs.XMLAttributeValue, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	if (Time != null) {
		Time.ToXml(xml);
	}
    AttributeDescriptor.ToXml(xml);
    AttributeValue.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);

  }
}
}
#pragma warning restore 1591
