/*
 * Represents a two-field sequence, invoke-id-and-priority followed by a 32-bit block number, and
 * converts it between XML and PDU form. Each direction hands off to the field classes in the same
 * fixed order, so the PDU carries the fields back to back with no tag or length of their own. The
 * XML form wraps both fields in one enclosing element.
 */
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {
public class _ActionResponseForNextPBlock : CosemPduBase {

//  Sequence 
	public _InvokeIdAndPriority InvokeIdAndPriority;
	public _Unsigned32 BlockNumber;	


//  Direct from XML
	public _ActionResponseForNextPBlock(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext(xmlId);
		
		  // sequence
		  InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
		  BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, parser);
		
		// The closing tag is checked only after both fields have consumed their child elements.
		parser.xmlAssertStopTagAndNext(xmlId);
	}


//  To pDLMS PDU
	public override void ToPdu(PduOutputStream pdu) {
	  	InvokeIdAndPriority.ToPdu(pdu);
	  	BlockNumber.ToPdu(pdu);
	}

//  From pDLMS PDU
	public _ActionResponseForNextPBlock(int xmlId, PduInputStream pdu) {

		this.xmlId = xmlId;

		// sequence
		InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
		BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, pdu);
	}


//  To Xml
	public override void ToXml(XmlStringBuffer xml) {
		xml.xmlOpenTagLn(xmlId);
		xml.incIndent();
		
		// sequence		
  		InvokeIdAndPriority.ToXml(xml);
  		BlockNumber.ToXml(xml);
		
		xml.decIndent();
		xml.xmlCloseTagLn(xmlId);
	}


}
}
