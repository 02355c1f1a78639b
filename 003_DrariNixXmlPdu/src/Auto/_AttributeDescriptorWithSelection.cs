using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _AttributeDescriptorWithSelection : CosemPduBase {
		public _AttributeDescriptor AttributeDescriptor;
		public _SelectiveAccessDescriptor AccessSelection;

		public
		 _AttributeDescriptorWithSelection(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			AttributeDescriptor=new _AttributeDescriptor(Get.Tag.AttributeDescriptor, parser);
			if (parser.isStartTag(Get.Tag.AccessSelection)) {
				AccessSelection=new _SelectiveAccessDescriptor(Get.Tag.AccessSelection, parser);
			}
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			AttributeDescriptor.ToPdu(pdu);
			if (AccessSelection!=null) { // OPTIONAL
				pdu.WriteByte((byte)TagHints.HasAccessSelection);
				AccessSelection.ToPdu(pdu);}
			else
				pdu.WriteByte((byte)TagHints.NoAccessSelection);
			
		}

		public
		 _AttributeDescriptorWithSelection(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			AttributeDescriptor=new _AttributeDescriptor(Get.Tag.AttributeDescriptor, pdu);
			if (pdu.ReadByte()!=(byte)TagHints.NoAccessSelection)
				AccessSelection=new _SelectiveAccessDescriptor(Get.Tag.AccessSelection, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			AttributeDescriptor.ToXml(xml);
			if (AccessSelection!=null) { // OPTIONAL
				AccessSelection.ToXml(xml);} 
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
