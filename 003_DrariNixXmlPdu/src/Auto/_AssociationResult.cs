/*
 * Holds a one-byte integer result and converts it between two forms: an XML element whose value
 * attribute is a hex string, and a PDU form made of a length byte 1 followed by the value. Both
 * constructors reject any size other than one byte, so a round trip always carries exactly one
 * byte.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;

    public class _AssociationResult : CosemPduBase {

        public int Value { get; set; }

        public _AssociationResult(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            byte[] b = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
            if (b.Length != 1) {
                throw new XmlPduException("Illegal data size, expected: 1 ,found: " + b.Length);
            }
            ValueBox v = new ValueBox(1, 2);
            v.setValue(b);
            Value = v.asint();
            parser.next();
        }
 
        public override void ToPdu(PduOutputStream pdu) {
            ValueBox v = new ValueBox(1, 2);
            v.setValue(Value);
            // This is the length prefix, and the PDU constructor reads it back and rejects
            // anything but 1.
            pdu.WriteByte((byte)1);
            v.toPdu(pdu);
        }
        
        public _AssociationResult(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            int n = pdu.ReadByte();
            if (n != 1) {
                throw new XmlPduException("_AssociationResult: Illegal data size, expected:1 ,found " + n);
            }
            ValueBox v = new ValueBox(1, 2);
            v.fromPdu(pdu);
            Value = v.asint();
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            ValueBox v = new ValueBox(1, 2);
            v.setValue(Value);
            xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, v.toHexStr(), 1);
        }
    }
}
