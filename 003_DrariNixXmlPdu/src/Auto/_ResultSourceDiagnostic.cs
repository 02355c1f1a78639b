/*
 * Wraps a diagnostic that is either an ACSE service-user or service-provider value, written in the
 * PDU as nested BER-style tag and length fields. ToPdu writes an outer length byte, a
 * context-specific constructed tag (161 for user, 162 for provider), an inner length byte and a 2
 * before the value. It then patches both lengths once the value's size is known. Reading from the
 * PDU skips the two length bytes and checks the 2 through pdu.Expect.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ResultSourceDiagnostic : CosemPduBase
    {
        /// <summary>
        /// BER class bit for context-specific tags; OR-ed with CONSTRUCTED and 1 or 2, it gives 161
        /// or 162.
        /// </summary>
        public const int CONTEXT=128;
        public const int CONSTRUCTED=32;


        private int Tag1;
        public CosemPduBase Value;

        public _ResultSourceDiagnostic(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(XMLIDs.XMLACSEServiceUser))
            {
                Tag1= (CONTEXT | CONSTRUCTED | 1);
                Value = new _ACSEServiceUser(XMLIDs.XMLACSEServiceUser, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLACSEServiceProvider))
            {
                Tag1= (CONTEXT | CONSTRUCTED | 2);
                Value = new _ACSEServiceProvider(XMLIDs.XMLACSEServiceProvider, parser);
            }
            else throw new XmlPduException("_ResultSourceDiagnostic : illegal choice");
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _ResultSourceDiagnostic(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            // The length value is not used; decoding relies on the nested value reading itself.
            pdu.ReadByte(); // length
            Tag1= pdu.ReadByte(); // tag1
            switch (Tag1)
            {
                case (CONTEXT | CONSTRUCTED | 1):
                    pdu.ReadByte(); // len tag1
                    pdu.Expect(2);
                    Value= new _ACSEServiceUser(XMLIDs.XMLACSEServiceUser, pdu);
                    break;
                case (CONTEXT | CONSTRUCTED | 2):
                    pdu.ReadByte(); // len tag1
                    pdu.Expect(2);
                    Value= new _ACSEServiceProvider(XMLIDs.XMLACSEServiceProvider, pdu);
                    break;
                default: 
                    throw new XmlPduException("_ResultSourceDiagnostic: Unexpected tag1 -" + Tag1.ToString());
            }
        }


        public override void ToPdu(PduOutputStream pdu)
        {
            int pos0, pos1;

            pdu.WriteByte((byte)0); // length
            // Index of the placeholder just written, which is patched at the end with the number
            // of bytes that follow it.
            pos0=(int)pdu.Length-1;

            pdu.WriteByte((byte)Tag1);

            switch (Tag1)
            {
                case (CONTEXT | CONSTRUCTED | 1):
                    pdu.WriteByte((byte)0); // len tag1
                    pos1=(int)pdu.Length-1;
                    pdu.WriteByte((byte)2); // Tag2
                    Value.ToPdu(pdu);
                    // The inner length counts the 2 plus the value's bytes; if the value writes 3
                    // bytes, the patched byte is 4.
                    pdu.setValueAt(pos1,(byte)((int)pdu.Length-pos1-1));
                    break;
                case (CONTEXT | CONSTRUCTED | 2):
                    pdu.WriteByte((byte)0); // len tag1
                    pos1=(int)pdu.Length-1; 
                    pdu.WriteByte((byte)2); // Tag2
                    Value.ToPdu(pdu);
                    pdu.setValueAt(pos1,(byte)((int)pdu.Length-pos1-1));
                    break;
                default: 
                    throw new XmlPduException("_ResultSourceDiagnostic : illegal Tag " + Tag1.ToString());
            }
            // The outer length covers Tag1, the inner length byte and its content; with the
            // example above it is 1 + 1 + 4 = 6. As a single byte, it holds up to 255.
            pdu.setValueAt(pos0,(byte)((int)pdu.Length-pos0-1));
        }


        public override void ToXml(XmlStringBuffer xml)
        {
        	if (xmlId!=XMLIDs.XMLIgnore)		
        	{
	        	xml.xmlOpenTagLn(xmlId);
        		xml.incIndent();
        		Value.ToXml(xml);
        		xml.decIndent();
        		xml.xmlCloseTagLn(xmlId);
        	}
        	else
        		Value.ToXml(xml);
        }
    }

}
