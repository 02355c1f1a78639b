/*
 * Holds one of five states numbered 0 to 4. In XML the state is written by name in the value
 * attribute, matched exactly and case-sensitively. In the PDU it is a single byte with no tag or
 * length, and the named constants bridge the two forms in both directions.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    using System.Text;

    public class _VdeStateError : CosemPduBase {
        
        public const int Other = 0;
        
        public const int NoDlmsContext = 1;
        
        public const int LoadingDataSet = 2;
        
        public const int StatusNochange = 3;
        
        public const int StatusInoperable = 4;
        
        /// <summary>
        /// Raw state number, and the PDU constructor stores any byte from 0 to 255 here without
        /// checking.
        /// </summary>
        public int value;
        
        
        public _VdeStateError(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.XMLAssertStartTag(xmlId);
            string s = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
            // string.Equals compares ordinally, so "other" or "OTHER" falls through to the
            // exception.
            if (s.Equals("Other")) {
                value = Other;
            }
            else if (s.Equals("NoDlmsContext")) {
                value = NoDlmsContext;
            }
            else if (s.Equals("LoadingDataSet")) {
                value = LoadingDataSet;
            }
            else if (s.Equals("StatusNochange")) {
                value = StatusNochange;
            }
            else if (s.Equals("StatusInoperable")) {
                value = StatusInoperable;
            }
            else {
                throw new XmlPduException("_VdeStateError: illegal element " + s);
            }
            parser.next();
        }
        
        public override void ToPdu(PduOutputStream pdu) {
            // Only the low eight bits are written, matching the one byte the PDU constructor
            // reads.
            pdu.WriteByte((byte)value);
        }
        
        public _VdeStateError(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            // A byte such as 7 is accepted here but makes ToXml throw, because it has no name.
            value = pdu.ReadByte();
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            StringBuilder stage = new StringBuilder();
            switch (value) {
            case Other:
                stage.Append("Other");
                break;
            case NoDlmsContext:
                stage.Append("NoDlmsContext");                
                break;
            case LoadingDataSet:
                stage.Append("LoadingDataSet");                
                break;
            case StatusNochange:
                stage.Append("StatusNochange");                
                break;
            case StatusInoperable:
                stage.Append("StatusInoperable");                
                break;
            default:
                throw new XmlPduException("_VdeStateError: case range");
            }

            xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, stage, 1);
        }
    }
}
