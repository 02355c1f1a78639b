/*
 * Pairs an invoke-id-and-priority with a list of method descriptors and a list of call parameters,
 * converting the three between XML and binary PDU form. Each of the four methods handles the
 * fields in the same order, which is what lets bytes written by ToPdu be read back by the
 * PduInputStream constructor.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ActionRequestWithList : CosemPduBase {
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfMethodDescriptor MethodDescriptorList;
		public _ListOfData MethodInvocationParameters;

		public
		 _ActionRequestWithList(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority=new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			MethodDescriptorList=new _ListOfMethodDescriptor(XMLIDs.XMLMethodDescriptorList, parser);
			MethodInvocationParameters=new _ListOfData(XMLIDs.XMLMethodInvocationParameters, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			InvokeIdAndPriority.ToPdu(pdu);
			MethodDescriptorList.ToPdu(pdu);
			MethodInvocationParameters.ToPdu(pdu);
		}

		public
		 _ActionRequestWithList(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			InvokeIdAndPriority=new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			MethodDescriptorList=new _ListOfMethodDescriptor(XMLIDs.XMLMethodDescriptorList, pdu);
			MethodInvocationParameters=new _ListOfData(XMLIDs.XMLMethodInvocationParameters, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			// incIndent and decIndent bracket the children so each one nests one level under this
			// element's tag.
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			MethodDescriptorList.ToXml(xml);
			MethodInvocationParameters.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
