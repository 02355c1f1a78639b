/*
 * Carries one byte that moves between a hex value attribute in XML, the PDU stream and XML output.
 * Each path uses a ValueBox built with the same two arguments, so the forms stay consistent.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _Unsigned8 : CosemPduBase
    {
        public _Unsigned8(int xmlId, XMLParser parser)
        {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            byte[] value = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
            // Exactly one byte is accepted; a two-byte attribute throws with "expected 1 ,found
            // 2".
            if (value.Length != 1) throw new XmlPduException("Illegal data size, expected " + 1.ToString() + " ,found " +  value.Length.ToString());
            ValueBox vbv= new ValueBox(1, 2);
            vbv.setValue(value);
            Value= vbv.asbyte();
            // Advance only after the attribute is read from this tag.
            parser.next();
        }

        public byte Value { get ; set ; }

        public override void ToPdu(PduOutputStream pdu)
        {

            ValueBox vbv= new ValueBox(1, 2);
            vbv.setValue(Value);
            vbv.toPdu(pdu);

        }

        public _Unsigned8(int xmlId, PduInputStream pdu)
        {
            this.xmlId = xmlId;
            ValueBox vbv= new ValueBox(1, 2);
            vbv.fromPdu(pdu);
            Value = vbv.asbyte();
        }

        public override void ToXml(XmlStringBuffer xml)
        {
            ValueBox vbv= new ValueBox(1, 2);
            vbv.setValue(Value);
        	xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbv.toHexStr(), 1);
        }
    }

}
