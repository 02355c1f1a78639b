/*
 * Converts the set response for the last data block of a list request between XML and binary PDU
 * form. It is made of an invoke-id-and-priority, a list of data access results and a 32-bit block
 * number. All four methods handle the three fields in the same order, which the binary form relies
 * on.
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


public class _SetResponseForLastDataBlockWithList : CosemPduBase {
  public _InvokeIdAndPriority InvokeIdAndPriority;
  public _ListOfDataAccessResult Result;
  /// <summary>
  /// Comes last on every path, after the whole result list has been read or written.
  /// </summary>
  public _Unsigned32 BlockNumber;

  public _SetResponseForLastDataBlockWithList(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	Result = new _ListOfDataAccessResult(XMLIDs.XMLResult, parser);
	BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
        Result.ToPdu(pdu);
	BlockNumber.ToPdu(pdu);

  }


  public _SetResponseForLastDataBlockWithList(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
    Result = new _ListOfDataAccessResult(XMLIDs.XMLResult, pdu);
	BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	InvokeIdAndPriority.ToXml(xml);
        Result.ToXml(xml);
	BlockNumber.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);

  }
}
}
#pragma warning restore 1591
