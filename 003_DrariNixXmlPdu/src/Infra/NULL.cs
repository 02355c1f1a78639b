/*
 * Represents an element with no content: nothing is read from or written to the PDU, and in XML it
 * is a single self-closing tag named by xmlId.
 */
namespace DrariNix.XmlPdu.Infra {

    using DrariNix.XmlPdu.Auto;

    public class NULL : CosemPduBase {

        public NULL(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.xmlAssertStartTagAndNext(xmlId);
        }

        public override void ToPdu(PduOutputStream pdu) {
        }
        
        public NULL(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            xml.emitLn("<" + XMLIDs.xmlIdToStr(xmlId) + " />");
        }
    }
}
