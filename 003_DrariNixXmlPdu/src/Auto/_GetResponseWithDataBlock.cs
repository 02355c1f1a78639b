/*
 * Converts a get response that carries a Data-Block-G result, preceded by its
 * invoke-id-and-priority, between XML and binary PDU form. Both readers and both writers keep
 * InvokeIdAndPriority before Result, which is the order the binary encoding depends on.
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


//GetResponseWithDataBlock ::= SEQUENCE {
//  	invoke-id-and-priority   Invoke-Id-And-Priority,
//   	result	             Data-Block-G
//	 }

public class _GetResponseWithDataBlock : CosemPduBase {
  public _InvokeIdAndPriority InvokeIdAndPriority;
  /// <summary>
  /// Typed as a data block rather than a get-data result, although the XML element is still named
  /// Result.
  /// </summary>
  public _DataBlock_G Result;

  public _GetResponseWithDataBlock(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	Result = new _DataBlock_G(XMLIDs.XMLResult, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  /// <summary>
  /// Output is the two fields back to back, with no tag of this type's own.
  /// </summary>
  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
    Result.ToPdu(pdu);

  }


  public _GetResponseWithDataBlock(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
	Result = new _DataBlock_G(XMLIDs.XMLResult, pdu);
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
