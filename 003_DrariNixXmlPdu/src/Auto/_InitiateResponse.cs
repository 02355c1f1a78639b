using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _InitiateResponse : CosemPduBase {
		public _Integer8 NegotiatedQualityOfService;
		public _Unsigned8 NegotiatedDlmsVersionNumber;
		public _Conformance NegotiatedConformance;
		public _Unsigned16 NegotiatedMaxPduSize;
		public _ObjectName VaaName;

		public
		 _InitiateResponse(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			if (parser.isStartTag(Get.Tag.NegotiatedQualityOfService)) {
				NegotiatedQualityOfService=new _Integer8(Get.Tag.NegotiatedQualityOfService, parser);
			}
			NegotiatedDlmsVersionNumber=new _Unsigned8(Get.Tag.NegotiatedDlmsVersionNumber, parser);
			NegotiatedConformance=new _Conformance(Get.Tag.NegotiatedConformance, parser);
			NegotiatedMaxPduSize=new _Unsigned16(Get.Tag.NegotiatedMaxPduSize, parser);
			VaaName=new _ObjectName(Get.Tag.VaaName, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			
			if (NegotiatedQualityOfService!=null) { // OPTIONAL
				pdu.WriteByte((byte)TagHints.HasQualityService);
				NegotiatedQualityOfService.ToPdu(pdu);
			}
			else 
				pdu.WriteByte((byte)TagHints.NoQualityService);
				
			NegotiatedDlmsVersionNumber.ToPdu(pdu);
			NegotiatedConformance.ToPdu(pdu);
			NegotiatedMaxPduSize.ToPdu(pdu);
			VaaName.ToPdu(pdu);
		}

		public
		 _InitiateResponse(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			if ( pdu.ReadByte()!=(byte)TagHints.NoQualityService)
				NegotiatedQualityOfService=new _Integer8(Get.Tag.NegotiatedQualityOfService, pdu);
			NegotiatedDlmsVersionNumber=new _Unsigned8(Get.Tag.NegotiatedDlmsVersionNumber, pdu);
			NegotiatedConformance=new _Conformance(Get.Tag.NegotiatedConformance, pdu);
			NegotiatedMaxPduSize=new _Unsigned16(Get.Tag.NegotiatedMaxPduSize, pdu);
			VaaName=new _ObjectName(Get.Tag.VaaName, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			if (NegotiatedQualityOfService!=null) { // OPTIONAL
				NegotiatedQualityOfService.ToXml(xml);} 
			NegotiatedDlmsVersionNumber.ToXml(xml);
			NegotiatedConformance.ToXml(xml);
			NegotiatedMaxPduSize.ToXml(xml);
			VaaName.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
