/*
 * Converts a release request between XML and a tagged binary form in which both fields are
 * optional. ToPdu writes a one-byte length placeholder, the reason under tag 0x80, then user
 * information wrapped in tag 0xBE with its own length and inner tag 4, and back-patches both
 * lengths; with neither field the PDU is a single length byte of 0.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _ReleaseRequest
		: CosemPduBase {
		public const int CONTEXT = 0x80;
		public const int CONSTRUCTED = 0x20;
		public _ReleaseRequestReason Reason;
		public _BERCOSEMpdu UserInformation;
		public _ReleaseRequest(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			if (parser.isStartTag(XMLIDs.XMLReason)) {
				// Attribute Reason requires special care
				Reason = new _ReleaseRequestReason(XMLIDs.XMLReason, parser);
			}
			// User information is built with the XMLUserInformation id here, not XMLIgnore as in
			// the association request.
			if (parser.isStartTag(XMLIDs.XMLUserInformation)) {
				// Attribute UserInformation requires special care
				UserInformation = new _BERCOSEMpdu(XMLIDs.XMLUserInformation, parser);
			}
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) 0); // length placeholder
			int size = (int) pdu.Length - 1;
			if (Reason != null) {
				pdu.WriteByte((byte) (CONTEXT | 0));
				Reason.ToPdu(pdu);
			}
			if (UserInformation != null) {
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 30));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) 4);
				UserInformation.ToPdu(pdu);
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			}
			pdu.setValueAt(size, (byte) (pdu.Length - size - 1));
		}

		public _ReleaseRequest(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			pdu.ReadByte(); // skip length
			// Both tags are accepted in either order, and the loop ends with the stream rather
			// than with the skipped length.
			while (pdu.RemainingBytes() > 0) {
				int tag = pdu.ReadByte();
				int len;
				switch (tag) {
				case (CONTEXT | 0): // reason
					Reason = new _ReleaseRequestReason(XMLIDs.XMLReason, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 30): // user-information
					pdu.ReadByte(); // skip length
					// len holds the inner tag, which must be 4 as ToPdu writes it.
					len = pdu.ReadByte();
					if (len != 4) {
						throw new XmlPduException(
								"_ReleaseRequest: Unexpected tag2 " + len);
					}
					UserInformation = new _BERCOSEMpdu(XMLIDs.XMLUserInformation, pdu);
					continue;
				default:
					// throw error
					throw new XmlPduException("_ReleaseRequest: Unexpected tag1 " + tag);
				}
			}
		}

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			if (Reason != null) {
				Reason.ToXml(xml);
			}
			if (UserInformation != null) {
				UserInformation.ToXml(xml);
			}
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
