/*
 * Converts a one-byte attribute id between a hex string in XML and one byte in the PDU, using a
 * ValueBox sized 1 for each conversion and holding the result as an sbyte.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _ObjectAttributeId
		: CosemPduBase {
		public sbyte Value { get; set; }
		public _ObjectAttributeId(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] data = Misc.hexStrToByteArray(
					parser.xmlGetAttributeValue(XMLIDs.XMLValue)
					);
			// The hex text must decode to exactly one byte; any other size throws with both counts
			// in the message.
			if (data.Length != 1) {
				throw new XmlPduException("Illegal data size, expected "
						+ 1 + " ,found " + data.Length);
			}
			ValueBox vb = new ValueBox(1, 1);
			vb.setValue(data);
			Value = vb.assbyte();
			parser.next();
		}

		public override void ToPdu(PduOutputStream pdu) {
			ValueBox vb = new ValueBox(1, 1);
			vb.setValue(Value);
			vb.toPdu(pdu);
		}

		public _ObjectAttributeId(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			ValueBox vb = new ValueBox(1, 1);
			vb.fromPdu(pdu);
			Value = vb.assbyte();
		}

		public override void ToXml(XmlStringBuffer xml) {
			ValueBox vb = new ValueBox(1, 1);
			vb.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vb.toHexStr(), 1);
		}
	}
}
