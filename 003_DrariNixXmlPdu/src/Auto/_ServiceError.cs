using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ServiceError : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		public
		 _ServiceError()  {}  
		public
		 _ServiceError(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(Get.Tag.ApplicationReference)) {
				tag=0;
				value=new _ApplicationReference(Get.Tag.ApplicationReference, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.HardwareResource)) {
				tag=1;
				value=new _HardwareResource(Get.Tag.HardwareResource, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.VdeStateError)) {
				tag=2;
				value=new _VdeStateError(Get.Tag.VdeStateError, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.Service)) {
				tag=3;
				value=new _Service(Get.Tag.Service, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.Definition)) {
				tag=4;
				value=new _Definition(Get.Tag.Definition, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.Access)) {
				tag=5;
				value=new _Access(Get.Tag.Access, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.Initiate)) {
				tag=6;
				value=new _Initiate(Get.Tag.Initiate, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.LoadDataSet)) {
				tag=7;
				value=new _LoadDataSet(Get.Tag.LoadDataSet, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.Task)) {
				tag=9;
				value=new _Task(Get.Tag.Task, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.OtherError)) {
				tag=10;
				value=new _OtherError(Get.Tag.OtherError, parser);
			}
			else 
				throw new XmlPduException ("_ServiceError: illegal choice");
			
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _ServiceError(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			tag = pdu.ReadByte();
			switch(tag) {
				case (int)0:
					value=new _ApplicationReference(Get.Tag.ApplicationReference, pdu);
					break;
				case (int)1:
					value=new _HardwareResource(Get.Tag.HardwareResource, pdu);
					break;
				case (int)2:
					value=new _VdeStateError(Get.Tag.VdeStateError, pdu);
					break;
				case (int)3:
					value=new _Service(Get.Tag.Service, pdu);
					break;
				case (int)4:
					value=new _Definition(Get.Tag.Definition, pdu);
					break;
				case (int)5:
					value=new _Access(Get.Tag.Access, pdu);
					break;
				case (int)6:
					value=new _Initiate(Get.Tag.Initiate, pdu);
					break;
				case (int)7:
					value=new _LoadDataSet(Get.Tag.LoadDataSet, pdu);
					break;
				case (int)9:
					value=new _Task(Get.Tag.Task, pdu);
					break;
				case (int)10:
					value=new _OtherError(Get.Tag.OtherError, pdu);
					break;
				default: 
				throw new XmlPduException ("_ServiceError (from pdu) : illegal tag " + tag );
			}
		}
		
		public
		override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte)tag);
			value.ToPdu(pdu);
		}

		public
		override void ToXml(XmlStringBuffer xml) {
			if (xmlId != Get.Tag.Choice) {
				xml.xmlOpenTagLn(xmlId);
				xml.incIndent();			
					value.ToXml(xml);
				xml.decIndent();
				xml.xmlCloseTagLn(xmlId);
			} else
				value.ToXml(xml);
		}
	}
}
