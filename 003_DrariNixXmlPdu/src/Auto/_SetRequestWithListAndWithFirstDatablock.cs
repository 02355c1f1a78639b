using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _SetRequestWithListAndWithFirstDatablock : CosemPduBase {

		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfAttributeDescriptorWithSelection AttributeDescriptorList;
		public _DataBlock_SA DataBlock;

		public _SetRequestWithListAndWithFirstDatablock(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority = new _InvokeIdAndPriority(232,parser);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(166,parser);
			DataBlock = new _DataBlock_SA(189,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			AttributeDescriptorList.ToPdu(pdu);
			DataBlock.ToPdu(pdu);
		}

		public _SetRequestWithListAndWithFirstDatablock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(232, pdu);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(166, pdu);
			DataBlock = new _DataBlock_SA(189, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			AttributeDescriptorList.ToXml(xml);
			DataBlock.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
