/*
 * Converts an initiate request between XML and PDU form. It has three optional fields (a dedicated
 * key, a response-allowed flag and a proposed quality of service) followed by three required ones:
 * version number, conformance and maximum PDU size. In XML an optional field is present only if
 * its element appears in this order; in the PDU each optional field is preceded by a presence
 * byte. A null field means absent, so ToXml and ToPdu skip it.
 */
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
			// Each optional element is recognised only in this position and order, before the
			// version number.
			if (parser.isStartTag(XMLIDs.XMLDedicatedKey)) {
				DedicatedKey = new _OctetString(XMLIDs.XMLDedicatedKey,parser);
			}
			if (parser.isStartTag(XMLIDs.XMLResponseAllowed)) {
				ResponseAllowed = new _Boolean(XMLIDs.XMLResponseAllowed,parser);
			}
			if (parser.isStartTag(XMLIDs.XMLProposedQualityOfService)) {
				ProposedQualityOfService = new _Integer8(XMLIDs.XMLProposedQualityOfService,parser);
			}
			ProposedDlmsVersionNumber = new _Unsigned8(XMLIDs.XMLProposedDlmsVersionNumber,parser);
			ProposedConformance = new _Conformance(XMLIDs.XMLProposedConformance,parser);
			ProposedMaxPduSize = new _Unsigned16(XMLIDs.XMLProposedMaxPduSize,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			if (DedicatedKey != null) {
				// Each optional field gets a presence byte: 1 followed by the field when it is
				// set, or a lone 0 when it is null. For example, with only ResponseAllowed set the
				// stream starts 0, 1, the boolean's bytes, then 0.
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
			// Any non-zero presence byte counts as present, not only the 1 that ToPdu writes.
			if (pdu.ReadByte() != 0) {
				DedicatedKey = new _OctetString(XMLIDs.XMLDedicatedKey, pdu);
			}
			if (pdu.ReadByte() != 0) {
				ResponseAllowed = new _Boolean(XMLIDs.XMLResponseAllowed, pdu);
			}
			if (pdu.ReadByte() != 0) {
				ProposedQualityOfService = new _Integer8(XMLIDs.XMLProposedQualityOfService, pdu);
			}
			ProposedDlmsVersionNumber = new _Unsigned8(XMLIDs.XMLProposedDlmsVersionNumber, pdu);
			ProposedConformance = new _Conformance(XMLIDs.XMLProposedConformance, pdu);
			ProposedMaxPduSize = new _Unsigned16(XMLIDs.XMLProposedMaxPduSize, pdu);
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
