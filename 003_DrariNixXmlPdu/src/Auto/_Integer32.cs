/*
 * Carries a 32-bit int that moves as four bytes between a hex value attribute in XML, the PDU
 * stream and XML output. Each path goes through a ValueBox made with the same two arguments.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _Integer32 : CosemPduBase
    {
        public _Integer32(int xmlId, XMLParser parser)
        {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            byte[] value = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
            // Any other byte count throws; for instance, two decoded bytes give "expected 4 ,found
            // 2".
            if (value.Length != 4) throw new XmlPduException("Illegal data size, expected " + 4.ToString() + " ,found " +  value.Length.ToString());
            ValueBox vbv= new ValueBox(4, 1);
            vbv.setValue(value);
            Value= vbv.asint();
            // The value attribute is read before the parser moves past this tag.
            parser.next();
        }

        public int Value { get ; set ; }

        public override void ToPdu(PduOutputStream pdu)
        {

            ValueBox vbv= new ValueBox(4, 1);
            vbv.setValue(Value);
            vbv.toPdu(pdu);

        }

        public _Integer32(int xmlId, PduInputStream pdu)
        {
            this.xmlId = xmlId;
            ValueBox vbv= new ValueBox(4, 1);
            vbv.fromPdu(pdu);
            Value = vbv.asint();
        }

        public override void ToXml(XmlStringBuffer xml)
        {
            ValueBox vbv= new ValueBox(4, 1);
            vbv.setValue(Value);
        	xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbv.toHexStr(), 1);
        }
    }

}
