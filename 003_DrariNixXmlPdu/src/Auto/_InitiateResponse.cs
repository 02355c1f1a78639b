/*
 * Carries the negotiated settings of an initiate response: an optional quality-of-service value, a
 * version number, a conformance block, a maximum PDU size and a VAA name. The constructors and
 * both writers handle these five fields in one fixed order. Only the quality-of-service is
 * optional; it stays null when absent and is marked in binary form by a leading flag byte.
 */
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
			// Read only if the next XML element is its start tag; otherwise the parser stays where
			// it is and the version number is read next.
			if (parser.isStartTag(XMLIDs.XMLNegotiatedQualityOfService)) {
				NegotiatedQualityOfService=new _Integer8(XMLIDs.XMLNegotiatedQualityOfService, parser);
			}
			NegotiatedDlmsVersionNumber=new _Unsigned8(XMLIDs.XMLNegotiatedDlmsVersionNumber, parser);
			NegotiatedConformance=new _Conformance(XMLIDs.XMLNegotiatedConformance, parser);
			NegotiatedMaxPduSize=new _Unsigned16(XMLIDs.XMLNegotiatedMaxPduSize, parser);
			VaaName=new _ObjectName(XMLIDs.XMLVaaName, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			
			// The flag byte is written even when the field is null, so the binary output always
			// begins with 0 or 1.
			if (NegotiatedQualityOfService!=null) { // OPTIONAL
				pdu.WriteByte(1);
				NegotiatedQualityOfService.ToPdu(pdu);
			}
			else 
				pdu.WriteByte(0);
				
			NegotiatedDlmsVersionNumber.ToPdu(pdu);
			NegotiatedConformance.ToPdu(pdu);
			NegotiatedMaxPduSize.ToPdu(pdu);
			VaaName.ToPdu(pdu);
		}

		public
		 _InitiateResponse(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			if ( pdu.ReadByte()!=0)
				NegotiatedQualityOfService=new _Integer8(XMLIDs.XMLNegotiatedQualityOfService, pdu);
			NegotiatedDlmsVersionNumber=new _Unsigned8(XMLIDs.XMLNegotiatedDlmsVersionNumber, pdu);
			NegotiatedConformance=new _Conformance(XMLIDs.XMLNegotiatedConformance, pdu);
			NegotiatedMaxPduSize=new _Unsigned16(XMLIDs.XMLNegotiatedMaxPduSize, pdu);
			VaaName=new _ObjectName(XMLIDs.XMLVaaName, pdu);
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
