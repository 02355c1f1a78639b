using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto  {
	// user-information: the caller writes [30] and the OCTET STRING tag 04,
	// here the length and the embedded xDLMS APDU follow.
	// xmlId 222: no element of its own, else <UserInformation> around the APDU.
	public class _BERCOSEMpdu : CosemPduBase {

		public _COSEMpdu Value;

		public _BERCOSEMpdu(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			Value = new _COSEMpdu(XMLIDs.XMLIgnore, parser);
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public override void ToPdu(PduOutputStream pdu) {
			// The APDU is encoded into its own stream first. Its variable-length size must precede
			// it, so a one-byte placeholder patch cannot be used.
			PduOutputStream apdu = new PduOutputStream();
			Value.ToPdu(apdu);
			byte[] bytes = apdu.ToArray();
			Misc.encodeVarLengthUnsignedInteger(pdu, bytes.Length);
			pdu.Write(bytes, 0, bytes.Length);
		}

		public _BERCOSEMpdu(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			int len = Misc.decodeVarLengthUnsignedInteger(pdu);
			// The length is checked against the remaining bytes before allocating. The APDU is
			// then decoded from its own stream and cannot read past that length.
			if (len > pdu.RemainingBytes()) {
				throw new XmlPduException("_BERCOSEMpdu: illegal length " + len.ToString());
			}
			byte[] bytes = new byte[len];
			pdu.Read(bytes, 0, len);
			Value = new _COSEMpdu(XMLIDs.XMLIgnore, new PduInputStream(bytes));
		}

		public override void ToXml(XmlStringBuffer xml) {
			if (xmlId != XMLIDs.XMLIgnore) {
				xml.xmlOpenTagLn(xmlId);
				xml.incIndent();
				Value.ToXml(xml);
				xml.decIndent();
				xml.xmlCloseTagLn(xmlId);
			} else {
				Value.ToXml(xml);
			}
		}
	}
}
