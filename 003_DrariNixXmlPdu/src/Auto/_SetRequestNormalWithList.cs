/*
 * Carries a set request with lists: an invoke-id-and-priority, a list of attribute descriptors
 * with selection, and a list of data values. Both constructors read the three children in that
 * order and both writers emit them in it. The PDU form has no tag or length of its own, while
 * ToXml wraps the children in an element named by xmlId and indents them one level.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _SetRequestNormalWithList : CosemPduBase {

		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfAttributeDescriptorWithSelection AttributeDescriptorList;
		public _ListOfData ValueList;

		public _SetRequestNormalWithList(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority,parser);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList,parser);
			ValueList = new _ListOfData(XMLIDs.XMLValueList,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			AttributeDescriptorList.ToPdu(pdu);
			ValueList.ToPdu(pdu);
		}

		public _SetRequestNormalWithList(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			AttributeDescriptorList = new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList, pdu);
			ValueList = new _ListOfData(XMLIDs.XMLValueList, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			AttributeDescriptorList.ToXml(xml);
			ValueList.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
