using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	//
	//==================================GetRequestNormal ========
	// 14.4.3.1
	public class _GetRequestNormal : CosemPduBase
	{
	//
	//---------- members
	//
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _AttributeDescriptor AttributeDescriptor;
		public _SelectiveAccessDescriptor AccessSelection;    // optional

	//
	//---------------------- 
	//
		public _GetRequestNormal(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;

			// Start tag //
			parser.xmlAssertStartTagAndNext(xmlId);
			
			// members //
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.InvokeIdAndPriority, parser);
			AttributeDescriptor = new _AttributeDescriptor(XMLIDs.AttributeDescriptor, parser);
			if (parser.isStartTag(XMLIDs.SelectiveAccessDescriptor)) {
				AccessSelection = new _SelectiveAccessDescriptor(XMLIDs.SelectiveAccessDescriptor, parser);
			}
						
			// Stop tag //
			parser.xmlAssertStopTagAndNext(xmlId);										
		}
	//
	//-------------------------- ToPdu
	//
	    public override void ToPdu(PduOutputStream pdu) {
	    	InvokeIdAndPriority.ToPdu(pdu);
	    	AttributeDescriptor.ToPdu(pdu);
			if (AccessSelection != null) {
				pdu.WriteByte(0x01);
				AccessSelection.ToPdu(pdu);
			}
			else pdu.WriteByte(0x00);
	    }
	//
	//-------------------------- constructor Pdu
	// 
		public _GetRequestNormal(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.InvokeIdAndPriority, pdu);
			AttributeDescriptor = new _AttributeDescriptor(XMLIDs.AttributeDescriptor, pdu);
			if (pdu.ReadByte() != 0) {
				AccessSelection = new _SelectiveAccessDescriptor(XMLIDs.SelectiveAccessDescriptor, pdu);
			}									
		}
	//
	//------------------------ ToXml
	//
		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			AttributeDescriptor.ToXml(xml);
			if (AccessSelection != null) {
				AccessSelection.ToXml(xml);
			}
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId); 
		}
		
	}
}
