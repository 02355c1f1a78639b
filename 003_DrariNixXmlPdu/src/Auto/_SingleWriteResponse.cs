using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _SingleWriteResponse : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		public
		 _SingleWriteResponse()  {}  
		public
		 _SingleWriteResponse(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(Get.Tag.Success)) {
				tag=0;
				value=new _NullData(Get.Tag.Success, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.DataAccessResult)) {
				tag=1;
				value=new _DataAccessResult(Get.Tag.DataAccessResult, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.BlockNumber)) {
				tag=2;
				value=new _Unsigned16(Get.Tag.BlockNumber, parser);
			}
			else 
				throw new XmlPduException ("_SingleWriteResponse: illegal choice");
			
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _SingleWriteResponse(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			tag = pdu.ReadByte();
			switch(tag) {
				case (int)0:
					value=new _NullData(Get.Tag.Success, pdu);
					break;
				case (int)1:
					value=new _DataAccessResult(Get.Tag.DataAccessResult, pdu);
					break;
				case (int)2:
					value=new _Unsigned16(Get.Tag.BlockNumber, pdu);
					break;
				default: 
				throw new XmlPduException ("_SingleWriteResponse (from pdu) : illegal tag " + tag );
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
