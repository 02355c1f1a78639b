/*
 * Identifies a method by class id, instance id and method id, and converts the three between XML
 * and binary PDU form. The fields are read and written in that same order everywhere, and no
 * separators are written between them, so each child's own reader decides where the next one
 * starts.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _MethodDescriptor : CosemPduBase {
		public _ClassId ClassId;
		public _ObjectInstanceId InstanceId;
		public _ObjectMethodId MethodId;

		public
		 _MethodDescriptor(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			ClassId=new _ClassId(XMLIDs.XMLClassId, parser);
			InstanceId=new _ObjectInstanceId(XMLIDs.XMLInstanceId, parser);
			MethodId=new _ObjectMethodId(XMLIDs.XMLMethodId, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			ClassId.ToPdu(pdu);
			InstanceId.ToPdu(pdu);
			MethodId.ToPdu(pdu);
		}

		public
		 _MethodDescriptor(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			ClassId=new _ClassId(XMLIDs.XMLClassId, pdu);
			InstanceId=new _ObjectInstanceId(XMLIDs.XMLInstanceId, pdu);
			MethodId=new _ObjectMethodId(XMLIDs.XMLMethodId, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			ClassId.ToXml(xml);
			InstanceId.ToXml(xml);
			MethodId.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
