using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _SetRequest : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		public
		 _SetRequest()  {}  
		public
		 _SetRequest(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(Get.Tag.SetRequestNormal)) {
				tag=1;
				value=new _SetRequestNormal(Get.Tag.SetRequestNormal, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.SetRequestWithFirstDataBlock)) {
				tag=2;
				value=new _SetRequestWithFirstDataBlock(Get.Tag.SetRequestWithFirstDataBlock, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.SetRequestWithDataBlock)) {
				tag=3;
				value=new _SetRequestWithDataBlock(Get.Tag.SetRequestWithDataBlock, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.SetRequestNormalWithList)) {
				tag=4;
				value=new _SetRequestNormalWithList(Get.Tag.SetRequestNormalWithList, parser);
			}
			else 
			if (parser.isStartTag(Get.Tag.SetRequestWithListAndWithFirstDatablock)) {
				tag=5;
				value=new _SetRequestWithListAndWithFirstDatablock(Get.Tag.SetRequestWithListAndWithFirstDatablock, parser);
			}
			else 
				throw new XmlPduException ("_SetRequest: illegal choice");
			
			if ( xmlId != Get.Tag.Choice) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _SetRequest(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			tag = pdu.ReadByte();
			switch(tag) {
				case (int)1:
					value=new _SetRequestNormal(Get.Tag.SetRequestNormal, pdu);
					break;
				case (int)2:
					value=new _SetRequestWithFirstDataBlock(Get.Tag.SetRequestWithFirstDataBlock, pdu);
					break;
				case (int)3:
					value=new _SetRequestWithDataBlock(Get.Tag.SetRequestWithDataBlock, pdu);
					break;
				case (int)4:
					value=new _SetRequestNormalWithList(Get.Tag.SetRequestNormalWithList, pdu);
					break;
				case (int)5:
					value=new _SetRequestWithListAndWithFirstDatablock(Get.Tag.SetRequestWithListAndWithFirstDatablock, pdu);
					break;
				default: 
				throw new XmlPduException ("_SetRequest (from pdu) : illegal tag " + tag );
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
