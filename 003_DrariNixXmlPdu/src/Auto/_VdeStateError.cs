namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    using System.Text;

    public class _VdeStateError : CosemPduBase {
        
        public const int Other = 0;
        
        public const int NoDlmsContext = 1;
        
        public const int LoadingDataSet = 2;
        
        public const int StatusNochange = 3;
        
        public const int StatusInoperable = 4;
        
        public int value;
        
        
        public _VdeStateError(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            string s = parser.xmlGetAttributeValue(XMLIDs.value).ToString();
            if (s.Equals("Other")) {
                value = 0;
            }
            else if (s.Equals("NoDlmsContext")) {
                value = 1;
            }
            else if (s.Equals("LoadingDataSet")) {
                value = 2;
            }
            else if (s.Equals("StatusNochange")) {
                value = 3;
            }
            else if (s.Equals("StatusInoperable")) {
                value = 4;
            }
            else {
                throw new XmlPduException("_VdeStateError: illegal element " + s);
            }
            parser.next();
        }
        
        public override void ToPdu(PduOutputStream pdu) {
            pdu.WriteByte((byte)value);
        }
        
        public _VdeStateError(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            value = pdu.ReadByte();
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            StringBuilder stage = new StringBuilder();
            switch (value) {
            case 0:
                stage.Append("Other");
                break;
            case 1:
                stage.Append("NoDlmsContext");                
                break;
            case 2:
                stage.Append("LoadingDataSet");                
                break;
            case 3:
                stage.Append("StatusNochange");                
                break;
            case 4:
                stage.Append("StatusInoperable");                
                break;
            default:
                throw new XmlPduException("_VdeStateError: case range");
            }

            xml.emitTagAttrLine(xmlId, XMLIDs.value, stage, 1);
        }
    }
}
