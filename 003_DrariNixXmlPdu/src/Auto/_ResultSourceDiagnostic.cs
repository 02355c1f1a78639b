using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ResultSourceDiagnostic : CosemPduBase
    {
        public const int CONTEXT=128;
        public const int CONSTRUCTED=32;


        private int Tag1;
        public CosemPduBase Value;

        public _ResultSourceDiagnostic(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            if (xmlId!=222) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(135))
            {
                Tag1= (CONTEXT | CONSTRUCTED | 1);
                Value = new _ACSEServiceUser(135, parser);
            }
            else if (parser.isStartTag(134))
            {
                Tag1= (CONTEXT | CONSTRUCTED | 2);
                Value = new _ACSEServiceProvider(134, parser);
            }
            else throw new XmlPduException("_ResultSourceDiagnostic : illegal choice");
            if (xmlId!=222) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _ResultSourceDiagnostic(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            pdu.ReadByte(); // length
            Tag1= pdu.ReadByte(); // tag1
            switch (Tag1)
            {
                case (CONTEXT | CONSTRUCTED | 1):
                    pdu.ReadByte(); // len tag1
                    pdu.Expect(2);
                    Value= new _ACSEServiceUser(135, pdu);
                    break;
                case (CONTEXT | CONSTRUCTED | 2):
                    pdu.ReadByte(); // len tag1
                    pdu.Expect(2);
                    Value= new _ACSEServiceProvider(134, pdu);
                    break;
                default: 
                    throw new XmlPduException("_ResultSourceDiagnostic: Unexpected tag1 -" + Tag1.ToString());
            }
        }


        public override void ToPdu(PduOutputStream pdu)
        {
            int pos0, pos1;

            pdu.WriteByte((byte)0); // length
            pos0=(int)pdu.Length-1;

            pdu.WriteByte((byte)Tag1);

            switch (Tag1)
            {
                case (CONTEXT | CONSTRUCTED | 1):
                    pdu.WriteByte((byte)0); // len tag1
                    pos1=(int)pdu.Length-1;
                    pdu.WriteByte((byte)2); // Tag2
                    Value.ToPdu(pdu);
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
            pdu.setValueAt(pos0,(byte)((int)pdu.Length-pos0-1));
        }


        public override void ToXml(XmlStringBuffer xml)
        {
        	if (xmlId!=222)		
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
