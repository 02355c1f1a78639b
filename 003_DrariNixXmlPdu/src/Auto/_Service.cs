/*
 * Maps a service error reason between a name in XML (Other, PduSize, ServiceUnsupported) and one
 * byte in the PDU.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _Service
		: CosemPduBase {
		public const int Other = 0x00;
		public const int PduSize = 0x01;
		public const int ServiceUnsupported = 0x02;
		public int value;
		public _Service(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			// The name comes from the Value attribute of the current start tag and must match
			// exactly; the parser advances only after it is accepted.
			String val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			if (val.Equals("Other")) {
				value = Other;
			} else if (val.Equals("PduSize")) {
				value = PduSize;
			} else if (val.Equals("ServiceUnsupported")) {
				value = ServiceUnsupported;
			} else {
				throw new XmlPduException(
						"_Service: illegal element " + val.ToString()
						);
			}
			parser.next();
		}

		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}

		public _Service(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			// Any byte is accepted; codes above 2, e.g. 3, make ToXml throw.
			value = pdu.ReadByte();
		}

		public override void ToXml(XmlStringBuffer xml) {
			StringBuilder valueString = new StringBuilder();
			switch (value) {
			case Other:
				valueString.Append("Other");
				break;
			case PduSize:
				valueString.Append("PduSize");
				break;
			case ServiceUnsupported:
				valueString.Append("ServiceUnsupported");
				break;
			default:
				throw new XmlPduException("_Service: case range");
			}
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, valueString, 1);
		}
	}
}
