/*
 * Converts a set request that carries a DataBlock-SA, preceded by its invoke-id-and-priority,
 * between XML and binary PDU form. Every path handles InvokeIdAndPriority before DataBlock, the
 * order the untagged binary form depends on.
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


//SetRequestWithDataBlock ::= SEQUENCE {
//  	invoke-id-and-priority Invoke-Id-And-Priority,
//   	dataBlock	       DataBlock-SA
//	 }

public class _SetRequestWithDataBlock : CosemPduBase {
  public _InvokeIdAndPriority InvokeIdAndPriority;
  public _DataBlock_SA DataBlock;

  public _SetRequestWithDataBlock(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	parser.xmlAssertStartTagAndNext(xmlId);
	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
	// The same DataBlock-SA type as the PBlock of _ActionResponseWithPBlock, but read from an
	// element named DataBlock.
	DataBlock = new _DataBlock_SA(XMLIDs.XMLDataBlock, parser);
	parser.xmlAssertStopTagAndNext(xmlId);

  }


  /// <summary>
  /// Writes only the two fields in order, with no tag or length of this type's own.
  /// </summary>
  public override void ToPdu(PduOutputStream pdu) {
	InvokeIdAndPriority.ToPdu(pdu);
    DataBlock.ToPdu(pdu);
  }


  public _SetRequestWithDataBlock(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;

	InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
	DataBlock = new _DataBlock_SA(XMLIDs.XMLDataBlock, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	InvokeIdAndPriority.ToXml(xml);
    DataBlock.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);

  }
}
}
#pragma warning restore 1591
