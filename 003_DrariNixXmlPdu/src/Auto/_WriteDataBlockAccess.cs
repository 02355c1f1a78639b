/*
 * Pairs a last-block flag with a 16-bit block number and converts them between XML and binary PDU
 * form. The flag comes first in every method, so the PDU reader takes the boolean's bytes before
 * the number's; swapping the order in one method alone would break round-trips.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _WriteDataBlockAccess : CosemPduBase {
		public _Boolean LastBlock;
		public _Unsigned16 BlockNumber;

		public
		 _WriteDataBlockAccess(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			LastBlock=new _Boolean(XMLIDs.XMLLastBlock, parser);
			BlockNumber=new _Unsigned16(XMLIDs.XMLBlockNumber, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			LastBlock.ToPdu(pdu);
			BlockNumber.ToPdu(pdu);
		}

		public
		 _WriteDataBlockAccess(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			LastBlock=new _Boolean(XMLIDs.XMLLastBlock, pdu);
			BlockNumber=new _Unsigned16(XMLIDs.XMLBlockNumber, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			LastBlock.ToXml(xml);
			BlockNumber.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
