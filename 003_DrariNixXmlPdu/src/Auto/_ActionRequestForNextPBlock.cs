/*
 * Holds an invoke-id-and-priority and a 32-bit block number, and converts them between XML
 * elements and binary PDU bytes. Both constructors read the two children in the same fixed order
 * that ToPdu and ToXml write them, so the XML and binary forms round-trip only while that order is
 * kept.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ActionRequestForNextPBlock : CosemPduBase {
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _Unsigned32 BlockNumber;

		public
		 _ActionRequestForNextPBlock(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority=new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			BlockNumber=new _Unsigned32(XMLIDs.XMLBlockNumber, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			// Only the children's bytes are written; this element's own xmlId has no binary form,
			// so a reader must already know this type comes next.
			InvokeIdAndPriority.ToPdu(pdu);
			BlockNumber.ToPdu(pdu);
		}

		public
		 _ActionRequestForNextPBlock(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			InvokeIdAndPriority=new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			BlockNumber=new _Unsigned32(XMLIDs.XMLBlockNumber, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			BlockNumber.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
