/*
 * Represents a normal get request: an invoke id and priority, an attribute descriptor and an
 * optional selective access descriptor, converted between XML and PDU. Both constructors read the
 * members in this fixed order, and ToPdu and ToXml emit them in the same order, so reordering any
 * member breaks the round trip.
 */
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
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			AttributeDescriptor = new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, parser);
			// The access selection is parsed only when the next XML element is its start tag;
			// otherwise the field stays null.
			if (parser.isStartTag(XMLIDs.XMLAccessSelection)) {
				AccessSelection = new _SelectiveAccessDescriptor(XMLIDs.XMLAccessSelection, parser);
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
				// In the PDU the optional member is preceded by a presence byte: 0x01 when it
				// follows and 0x00 when it is absent. The PDU constructor treats any nonzero byte
				// as present.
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
			
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			AttributeDescriptor = new _AttributeDescriptor(XMLIDs.XMLAttributeDescriptor, pdu);
			if (pdu.ReadByte() != 0) {
				AccessSelection = new _SelectiveAccessDescriptor(XMLIDs.XMLAccessSelection, pdu);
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
