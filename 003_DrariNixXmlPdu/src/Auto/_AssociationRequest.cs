/*
 * Converts an association request between XML and a tagged, length-prefixed binary form. ToPdu
 * writes a one-byte length placeholder, then each present field under a context tag, wrapping some
 * fields in a constructed tag with their own length and inner tag, and back-patches every length
 * once its content is written. The PDU constructor instead loops over tags until the stream is
 * empty, so fields may come in any order there, while the XML constructor needs them in declared
 * order. Application context name and user information are required when writing the PDU; the
 * other fields are optional.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _AssociationRequest
		: CosemPduBase {
		/// <summary>
		/// Context-specific class bit, OR-ed with a field number to form a tag; e.g. CONTEXT | 11 =
		/// 0x8B for the mechanism name.
		/// </summary>
		public const int CONTEXT = 0x80;
		/// <summary>
		/// Constructed bit; e.g. CONTEXT | CONSTRUCTED | 30 = 0xBE marks the wrapped user
		/// information.
		/// </summary>
		public const int CONSTRUCTED = 0x20;
		public _ProtocolVersion ProtocolVersion;
		public _ApplicationContextName ApplicationContextName;
		public _APTitle CalledAPTitle;
		public _APTitle CallingAPTitle;
		public _ACSERequirement SenderACSERequirements;
		public _MechanismName MechanismName;
		public _AuthenticationValue CallingAuthenticationValue;
		public _BERCOSEMpdu UserInformation;
		public _AssociationRequest(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			if (parser.isStartTag(XMLIDs.XMLProtocolVersion)) {
				// Attribute ProtocolVersion requires special care
				ProtocolVersion = new _ProtocolVersion(XMLIDs.XMLProtocolVersion, parser);
			}
			ApplicationContextName = new _ApplicationContextName(XMLIDs.XMLApplicationContextName, parser);
			if (parser.isStartTag(XMLIDs.XMLCalledAPTitle)) {
				// Attribute CalledAPTitle requires special care
				CalledAPTitle = new _APTitle(XMLIDs.XMLCalledAPTitle, parser);
			}
			if (parser.isStartTag(XMLIDs.XMLCallingAPTitle)) {
				// Attribute CallingAPTitle requires special care
				CallingAPTitle = new _APTitle(XMLIDs.XMLCallingAPTitle, parser);
			}
			if (parser.isStartTag(XMLIDs.XMLSenderACSERequirements)) {
				// Attribute SenderACSERequirements requires special care
				SenderACSERequirements = new _ACSERequirement(XMLIDs.XMLSenderACSERequirements, parser);
			}
			if (parser.isStartTag(XMLIDs.XMLMechanismName)) {
				// Attribute MechanismName requires special care
				MechanismName = new _MechanismName(XMLIDs.XMLMechanismName, parser);
			}
			if (parser.isStartTag(XMLIDs.XMLCallingAuthenticationValue)) {
				// Attribute CallingAuthenticationValue requires special care
				CallingAuthenticationValue = new _AuthenticationValue(XMLIDs.XMLCallingAuthenticationValue, parser);
			}
			// User information is read unconditionally and with the XMLIgnore id, unlike the
			// optional fields above.
			UserInformation = new _BERCOSEMpdu(XMLIDs.XMLIgnore, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) 0); // length placeholder
			// Index of the placeholder byte, patched at the end with the count of bytes written
			// after it.
			int size = (int) pdu.Length - 1;
			if (ProtocolVersion != null) {
				pdu.WriteByte((byte) (CONTEXT | 0));
				ProtocolVersion.ToPdu(pdu);
			}
			if (ApplicationContextName != null) {
				// Wrapped field: tag 0xA1, a length byte patched later, then inner tag 6 before
				// the name's own bytes.
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 1));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) 6); // Variable String tag
				ApplicationContextName.ToPdu(pdu);
				// The length covers everything after the length byte, inner tag included; e.g. a
				// length byte at index 3 and a stream Length of 12 afterwards gives 12 - 3 - 1 =
				// 8, stored in one byte.
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			} else {
				throw new XmlPduException(
						"_AssociationRequest: Field ApplicationContextName missing"
						);
			}
			if (CalledAPTitle != null) {
				// Called AP title uses tag 0xA2 with inner tag 4; the calling title below uses
				// 0xA6 with the same inner tag.
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 2));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) 4);
				CalledAPTitle.ToPdu(pdu);
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			}
			if (CallingAPTitle != null) {
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 6));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) 4);
				CallingAPTitle.ToPdu(pdu);
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			}
			if (SenderACSERequirements != null) {
				// Sender ACSE requirements and mechanism name get a plain context tag (0x8A, 0x8B)
				// and no wrapping length or inner tag here.
				pdu.WriteByte((byte) (CONTEXT | 10));
				SenderACSERequirements.ToPdu(pdu);
			}
			if (MechanismName != null) {
				pdu.WriteByte((byte) (CONTEXT | 11));
				MechanismName.ToPdu(pdu);
			}
			if (CallingAuthenticationValue != null) {
				// The authentication value is wrapped in 0xAC with inner tag 0x80.
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 12));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) (CONTEXT | 0));
				CallingAuthenticationValue.ToPdu(pdu);
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			}
			if (UserInformation != null) {
				pdu.WriteByte((byte) (CONTEXT | CONSTRUCTED | 30));
				pdu.WriteByte((byte) (0));
				int size2 = (int) pdu.Length - 1;
				pdu.WriteByte((byte) 4);
				UserInformation.ToPdu(pdu);
				pdu.setValueAt(size2, (byte) (pdu.Length - size2 - 1)
						);
			} else {
				throw new XmlPduException(
						"_AssociationRequest: Field UserInformation missing"
						);
			}
			// The outer length counts every byte after the placeholder, including the wrapped
			// fields' own tags and lengths.
			pdu.setValueAt(size, (byte) (pdu.Length - size - 1));
		}

		public _AssociationRequest(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			// The outer length is skipped; the loop below stops at the end of the stream, not at
			// that length.
			pdu.ReadByte(); // skip length
			while (pdu.RemainingBytes() > 0) {
				int tag = pdu.ReadByte();
				int len;
				// Each tag selects one field; a repeated tag overwrites the field read earlier.
				switch (tag) {
				case (CONTEXT | 0): // protocol-version
					ProtocolVersion = new _ProtocolVersion(XMLIDs.XMLProtocolVersion, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 1): // application-context-name
					// For wrapped fields the length byte is skipped and the next byte, held in
					// len, is the inner tag, which must match what ToPdu writes.
					pdu.ReadByte(); // skip length
					len = pdu.ReadByte();
					if (len != 6) {
						throw new XmlPduException(
								"_AssociationRequest: Unexpected tag2 " + len
								);
					}
					ApplicationContextName = new _ApplicationContextName(XMLIDs.XMLApplicationContextName, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 2): // called-AP-title
					pdu.ReadByte(); // skip length
					len = pdu.ReadByte();
					if (len != 4) {
						throw new XmlPduException(
								"_AssociationRequest: Unexpected tag2 "+len
								);
					}
					CalledAPTitle = new _APTitle(XMLIDs.XMLCalledAPTitle, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 6): // calling-AP-title
					pdu.ReadByte(); // skip length
					len = pdu.ReadByte();
					if (len != 4) {
						throw new XmlPduException(
								"_AssociationRequest: Unexpected tag2 "+len
								);
					}
					CallingAPTitle = new _APTitle(XMLIDs.XMLCallingAPTitle, pdu);
					continue;
				case (CONTEXT | 10): // sender-acse-requirements
					SenderACSERequirements = new _ACSERequirement(XMLIDs.XMLSenderACSERequirements, pdu);
					continue;
				case (CONTEXT | 11): // mechanism-name
					MechanismName = new _MechanismName(XMLIDs.XMLMechanismName, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 12): // calling-authentication-value
					pdu.ReadByte(); // skip length
					len = pdu.ReadByte();
					if (len != (CONTEXT | 0)) {
						throw new XmlPduException(
								"_AssociationRequest: Unexpected tag2 "+len
								);
					}
					CallingAuthenticationValue = new _AuthenticationValue(XMLIDs.XMLCallingAuthenticationValue, pdu);
					continue;
				case (CONTEXT | CONSTRUCTED | 30): // user-information
					pdu.ReadByte(); // skip length
					len = pdu.ReadByte();
					if (len != 4) {
						throw new XmlPduException(
								"_AssociationRequest: Unexpected tag2 "+len
								);
					}
					UserInformation = new _BERCOSEMpdu(XMLIDs.XMLIgnore, pdu);
					continue;
				// Any tag not listed here ends decoding with an exception carrying the tag value.
				default:
					// throw error
					throw new XmlPduException("_AssociationRequest: Unexpected tag1 " + tag);
				}
			}
		}

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			if (ProtocolVersion != null) {
				ProtocolVersion.ToXml(xml);
			}
			// Written without a null check, as the XML constructor always sets this field and
			// ToPdu requires it.
			ApplicationContextName.ToXml(xml);
			if (CalledAPTitle != null) {
				CalledAPTitle.ToXml(xml);
			}
			if (CallingAPTitle != null) {
				CallingAPTitle.ToXml(xml);
			}
			if (SenderACSERequirements != null) {
				SenderACSERequirements.ToXml(xml);
			}
			if (MechanismName != null) {
				MechanismName.ToXml(xml);
			}
			if (CallingAuthenticationValue != null) {
				CallingAuthenticationValue.ToXml(xml);
			}
			UserInformation.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
