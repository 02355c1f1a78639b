using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _InitiateRequest : CosemPduBase {

		public _OctetString DedicatedKey;
		public _Boolean ResponseAllowed;
		public _Integer8 ProposedQualityOfService;
		public _Unsigned8 ProposedDlmsVersionNumber;
		public _Conformance ProposedConformance;
		public _Unsigned16 ProposedMaxPduSize;

		public _InitiateRequest(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			if (parser.isStartTag(198)) {
				DedicatedKey = new _OctetString(198,parser);
			}
			if (parser.isStartTag(316)) {
				ResponseAllowed = new _Boolean(316,parser);
			}
			if (parser.isStartTag(292)) {
				ProposedQualityOfService = new _Integer8(292,parser);
			}
			ProposedDlmsVersionNumber = new _Unsigned8(290,parser);
			ProposedConformance = new _Conformance(289,parser);
			ProposedMaxPduSize = new _Unsigned16(291,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			if (DedicatedKey != null) {
				pdu.WriteByte(1);
				DedicatedKey.ToPdu(pdu);
			} else {
				pdu.WriteByte(0);
			}
			if (ResponseAllowed != null) {
				pdu.WriteByte(1);
				ResponseAllowed.ToPdu(pdu);
			} else {
				pdu.WriteByte(0);
			}
			if (ProposedQualityOfService != null) {
				pdu.WriteByte(1);
				ProposedQualityOfService.ToPdu(pdu);
			} else {
				pdu.WriteByte(0);
			}
			ProposedDlmsVersionNumber.ToPdu(pdu);
			ProposedConformance.ToPdu(pdu);
			ProposedMaxPduSize.ToPdu(pdu);
		}

		public _InitiateRequest(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			if (pdu.ReadByte() != 0) {
				DedicatedKey = new _OctetString(198, pdu);
			}
			if (pdu.ReadByte() != 0) {
				ResponseAllowed = new _Boolean(316, pdu);
			}
			if (pdu.ReadByte() != 0) {
				ProposedQualityOfService = new _Integer8(292, pdu);
			}
			ProposedDlmsVersionNumber = new _Unsigned8(290, pdu);
			ProposedConformance = new _Conformance(289, pdu);
			ProposedMaxPduSize = new _Unsigned16(291, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			if (DedicatedKey != null) {
				DedicatedKey.ToXml(xml);
			}
			if (ResponseAllowed != null) {
				ResponseAllowed.ToXml(xml);
			}
			if (ProposedQualityOfService != null) {
				ProposedQualityOfService.ToXml(xml);
			}
			ProposedDlmsVersionNumber.ToXml(xml);
			ProposedConformance.ToXml(xml);
			ProposedMaxPduSize.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
