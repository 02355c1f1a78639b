/*
 * Converts a normal get response, an invoke-id-and-priority followed by a get-data result, between
 * XML and binary PDU form. Every path handles the two fields in the same order, which the binary
 * form depends on because it has no field markers.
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


public class _GetResponseNormal : CosemPduBase {
  public _InvokeIdAndPriority InvokeIdAndPriority;
  public _GetDataResult Result;

  public _GetResponseNormal(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	// The start tag is checked and consumed before the children and the stop tag after them, so
	// both children must lie inside this element.
	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	Result = new _GetDataResult(XMLIDs.XMLResult, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
    Result.ToPdu(pdu);

  }


  public _GetResponseNormal(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
	Result = new _GetDataResult(XMLIDs.XMLResult, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	InvokeIdAndPriority.ToXml(xml);
    Result.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);

  }
}
}
#pragma warning restore 1591
