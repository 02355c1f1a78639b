/*
 * Converts a set response for a last data block: invoke-id and priority, a data access result and
 * a 32-bit block number. The three are written and read back in that fixed order with no tag or
 * length of their own, so both constructors, ToPdu and ToXml must keep the same sequence.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _SetResponseForLastDataBlock
		: CosemPduBase {
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _DataAccessResult Result;
		public _Unsigned32 BlockNumber;
		public _SetResponseForLastDataBlock(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			// Attribute InvokeIdAndPriority requires special care
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			// Attribute Result requires special care
			Result = new _DataAccessResult(XMLIDs.XMLResult, parser);
			// Attribute BlockNumber requires special care
			BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			InvokeIdAndPriority.ToPdu(pdu);
			Result.ToPdu(pdu);
			BlockNumber.ToPdu(pdu);
		}

		public _SetResponseForLastDataBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			// The result byte is read unchecked; an unnamed code fails only later, in ToXml.
			Result = new _DataAccessResult(XMLIDs.XMLResult, pdu);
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
