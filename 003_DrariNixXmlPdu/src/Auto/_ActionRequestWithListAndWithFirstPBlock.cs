/*
 * Holds an action request made of an invoke-id-and-priority, a list of method descriptors and a
 * data block, and converts it between XML and a PDU byte stream. Both constructors read the three
 * children in one fixed order, and ToPdu and ToXml emit them in that same order, so reordering any
 * one of the four breaks the round trip. Only the XML form wraps the children in an element named
 * by xmlId.
 */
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
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority,parser);
			MethodDescriptorList = new _ListOfMethodDescriptor(XMLIDs.XMLMethodDescriptorList,parser);
			PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			MethodDescriptorList.ToPdu(pdu);
			PBlock.ToPdu(pdu);
		}

		/// <summary>
		/// Reads no tag or length of its own; the stream must already be positioned at the first
		/// child.
		/// </summary>
		public _ActionRequestWithListAndWithFirstPBlock(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			MethodDescriptorList = new _ListOfMethodDescriptor(XMLIDs.XMLMethodDescriptorList, pdu);
			PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock, pdu);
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
