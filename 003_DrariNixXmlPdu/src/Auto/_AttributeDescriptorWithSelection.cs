/*
 * Couples an attribute descriptor with an optional selective-access descriptor, converting them
 * between XML and binary PDU form. The selection is present when the XML has an AccessSelection
 * child or the binary flag byte is non-zero; a null field means it is absent.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _AttributeDescriptorWithSelection : CosemPduBase {
		public _AttributeDescriptor AttributeDescriptor;
		public _SelectiveAccessDescriptor AccessSelection;

		public
		 _AttributeDescriptorWithSelection(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			AttributeDescriptor=new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, parser);
			if (parser.isStartTag(XMLIDs.XMLAccessSelection)) {
				AccessSelection=new _SelectiveAccessDescriptor(XMLIDs.XMLAccessSelection, parser);
			}
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			AttributeDescriptor.ToPdu(pdu);
			// A presence byte comes before the optional part: 1 followed by its bytes when set, a
			// lone 0 when null.
			if (AccessSelection!=null) { // OPTIONAL
				pdu.WriteByte(1);
				AccessSelection.ToPdu(pdu);}
			else
				pdu.WriteByte(0);
			
		}

		public
		 _AttributeDescriptorWithSelection(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			AttributeDescriptor=new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, pdu);
			// Any non-zero flag counts as present, so a flag byte of 2 is read the same as 1.
			if (pdu.ReadByte()!=0)
				AccessSelection=new _SelectiveAccessDescriptor(XMLIDs.XMLAccessSelection, pdu);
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
