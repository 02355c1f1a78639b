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
			InvokeIdAndPriority = new _InvokeIdAndPriority(232, parser);
			// Attribute MethodDescriptor requires special care
			MethodDescriptor = new _MethodDescriptor(249, parser);
			// Attribute PBlock requires special care
			PBlock = new _DataBlock_SA(280, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			InvokeIdAndPriority.ToPdu(pdu);
			MethodDescriptor.ToPdu(pdu);
			PBlock.ToPdu(pdu);
		}

		public _ActionRequestWithFirstPBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(232, pdu);
			MethodDescriptor = new _MethodDescriptor(249, pdu);
			PBlock = new _DataBlock_SA(280, pdu);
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
