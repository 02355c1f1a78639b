/*
 * Holds an invoke-id-and-priority field followed by a list of single action responses, and
 * converts the pair between XML and binary PDU form. Both constructors and both writers visit the
 * two fields in the same order, because the binary form has no field markers and relies on that
 * order.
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


public class _ActionResponseWithList : CosemPduBase {
  public _InvokeIdAndPriority InvokeIdAndPriority;
  public _ListOfSingleActionResponse ListOfSingleActionResponse;

  public _ActionResponseWithList(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	// This element must wrap both children; its stop tag is asserted only after each child has
	// consumed its own element.
	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	ListOfSingleActionResponse = new _ListOfSingleActionResponse(XMLIDs.XMLListOfSingleActionResponse, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  /// <summary>
  /// No tag or length of this type's own comes before the fields, so the reader must already know
  /// this type is next.
  /// </summary>
  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
    ListOfSingleActionResponse.ToPdu(pdu);

  }


  public _ActionResponseWithList(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
	ListOfSingleActionResponse = new _ListOfSingleActionResponse(XMLIDs.XMLListOfSingleActionResponse, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {

	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	InvokeIdAndPriority.ToXml(xml);
    ListOfSingleActionResponse.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);

  }
}
}
#pragma warning restore 1591
