/*
 * Carries a set request whose values come as a first data block: an invoke-id-and-priority, a list
 * of attribute descriptors with selection, then one data block. All four methods handle these
 * children in the same fixed order. The PDU form has no wrapper, so the PDU constructor must be
 * given a stream positioned at the invoke-id field.
 */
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
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority,parser);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList,parser);
			DataBlock = new _DataBlock_SA(XMLIDs.XMLDataBlock,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			AttributeDescriptorList.ToPdu(pdu);
			DataBlock.ToPdu(pdu);
		}

		/// <summary>
		/// Field order here must match ToPdu exactly, since nothing in the stream marks where one
		/// child ends.
		/// </summary>
		public _SetRequestWithListAndWithFirstDatablock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList, pdu);
			DataBlock = new _DataBlock_SA(XMLIDs.XMLDataBlock, pdu);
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
