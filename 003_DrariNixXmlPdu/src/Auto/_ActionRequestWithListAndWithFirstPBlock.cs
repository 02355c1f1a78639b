using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _ActionRequestWithListAndWithFirstPBlock : CosemPduBase {

		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfMethodDescriptor MethodDescriptorList;
		public _DataBlock_SA PBlock;

		public _ActionRequestWithListAndWithFirstPBlock(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority = new _InvokeIdAndPriority(232,parser);
			MethodDescriptorList = new _ListOfMethodDescriptor(250,parser);
			PBlock = new _DataBlock_SA(280,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			MethodDescriptorList.ToPdu(pdu);
			PBlock.ToPdu(pdu);
		}

		public _ActionRequestWithListAndWithFirstPBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(232, pdu);
			MethodDescriptorList = new _ListOfMethodDescriptor(250, pdu);
			PBlock = new _DataBlock_SA(280, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			MethodDescriptorList.ToXml(xml);
			PBlock.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
