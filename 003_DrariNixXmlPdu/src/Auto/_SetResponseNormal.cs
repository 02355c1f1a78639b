/*
 * Converts a normal set response, an invoke-id-and-priority followed by a single data access
 * result, between XML and binary PDU form. Every path keeps that field order, which the binary
 * encoding relies on.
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


public class _SetResponseNormal : CosemPduBase {
	public _InvokeIdAndPriority InvokeIdAndPriority;
	/// <summary>
	/// A single result, whereas _SetResponseForLastDataBlockWithList holds a list of them.
	/// </summary>
	public _DataAccessResult Result;

  public _SetResponseNormal(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	Result = new _DataAccessResult(XMLIDs.XMLResult, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
        Result.ToPdu(pdu);

  }


  public _SetResponseNormal(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
	Result = new _DataAccessResult(XMLIDs.XMLResult, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	// Children go one indent level deeper, between this element's open and close tags.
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
