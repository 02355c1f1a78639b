/*
 * Converts an action request that carries the first parameter block between its XML element and
 * its binary PDU encoding. The invoke-id and priority, the method descriptor and the block are
 * handled in that fixed order by both constructors, ToPdu and ToXml, so all four must change
 * together or a round trip misreads the fields. No tag or length of its own is written to the PDU;
 * only the three children's bytes appear there.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _ActionRequestWithFirstPBlock
		: CosemPduBase {
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _MethodDescriptor MethodDescriptor;
		public _DataBlock_SA PBlock;
		public _ActionRequestWithFirstPBlock(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			// Attribute InvokeIdAndPriority requires special care
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			// Attribute MethodDescriptor requires special care
			MethodDescriptor = new _MethodDescriptor(XMLIDs.XMLMethodDescriptor, parser);
			// Attribute PBlock requires special care
			PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			InvokeIdAndPriority.ToPdu(pdu);
			MethodDescriptor.ToPdu(pdu);
			PBlock.ToPdu(pdu);
		}

		public _ActionRequestWithFirstPBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			MethodDescriptor = new _MethodDescriptor(XMLIDs.XMLMethodDescriptor, pdu);
			PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock, pdu);
		}

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			MethodDescriptor.ToXml(xml);
			PBlock.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
