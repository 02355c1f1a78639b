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
			InvokeIdAndPriority=new _InvokeIdAndPriority(Get.Tag.InvokeIdAndPriority, parser);
			MethodDescriptorList=new _ListOfMethodDescriptor(Get.Tag.MethodDescriptorList, parser);
			MethodInvocationParameters=new _ListOfData(Get.Tag.MethodInvocationParameters, parser);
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
			InvokeIdAndPriority=new _InvokeIdAndPriority(Get.Tag.InvokeIdAndPriority, pdu);
			MethodDescriptorList=new _ListOfMethodDescriptor(Get.Tag.MethodDescriptorList, pdu);
			MethodInvocationParameters=new _ListOfData(Get.Tag.MethodInvocationParameters, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			MethodDescriptorList.ToXml(xml);
			MethodInvocationParameters.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
