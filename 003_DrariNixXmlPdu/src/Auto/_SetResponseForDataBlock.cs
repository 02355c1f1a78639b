/*
 * Acknowledges a data block with an invoke-id-and-priority and a 32-bit block number. Its layout
 * matches that of the next-data-block request: the same two children in the same order on all four
 * paths, with an XML element around them but no tag or length in the PDU.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _SetResponseForDataBlock : CosemPduBase {

		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _Unsigned32 BlockNumber;

		public _SetResponseForDataBlock(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority,parser);
			BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			BlockNumber.ToPdu(pdu);
		}

		public _SetResponseForDataBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			BlockNumber.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
