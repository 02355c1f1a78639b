/*
 * Holds a signed one-byte method id. The XML value attribute must decode to exactly one byte.
 * Unlike _AssociationResult, the PDU form is that single byte with no length prefix.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    
    public class _ObjectMethodId : CosemPduBase {

        public sbyte Value { get; set; }

        public _ObjectMethodId(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            byte[] b = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
            if (b.Length != 1) {
                throw new XmlPduException("Illegal data size, expected " + 1 + " ,found " + b.Length);
            }
            ValueBox v = new ValueBox(1, 1);
            v.setValue(b);
            Value = v.assbyte();
            parser.next();
        }
 
        public override void ToPdu(PduOutputStream pdu) {
            ValueBox v = new ValueBox(1, 1);
            v.setValue(Value);
            // Exactly one byte is written, which the PDU constructor reads back with the same
            // ValueBox shape.
            v.toPdu(pdu);
        }
        
        public _ObjectMethodId(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            ValueBox v = new ValueBox(1, 1);
            v.fromPdu(pdu);
            Value = v.assbyte();
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            ValueBox v = new ValueBox(1, 1);
            v.setValue(Value);
            xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, v.toHexStr(), 1);
        }
    }
}
