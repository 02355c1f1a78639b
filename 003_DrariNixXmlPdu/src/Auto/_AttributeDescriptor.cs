/*
 * Groups a class id, an instance id and an attribute id in that fixed order. In XML the three are
 * child elements between the descriptor's own open and close tags. The PDU form has no wrapper or
 * length of its own and simply concatenates the three encodings, so reading and writing must keep
 * the same order.
 */
namespace DrariNix.XmlPdu.Auto {
    
    using DrariNix.XmlPdu.Infra;

    public class _AttributeDescriptor : CosemPduBase {

        public _ClassId ClassId;
        public _ObjectInstanceId InstanceId;
        public _ObjectAttributeId AttributeId;
        
        public _AttributeDescriptor(int xmlId, XMLParser parser) {
            this.xmlId = xmlId;
            parser.xmlAssertStartTagAndNext(xmlId);
            ClassId = new _ClassId(XMLIDs.XMLClassId, parser);
            InstanceId = new _ObjectInstanceId(XMLIDs.XMLInstanceId, parser);
            AttributeId = new _ObjectAttributeId(XMLIDs.XMLAttributeId, parser);
            // Consuming the closing tag leaves the caller's parser positioned after this element.
            parser.xmlAssertStopTagAndNext(xmlId);
        }
        
        public override void ToPdu(PduOutputStream pdu) {
            ClassId.ToPdu(pdu);
            InstanceId.ToPdu(pdu);
            AttributeId.ToPdu(pdu);
        }
        
        public _AttributeDescriptor(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            ClassId = new _ClassId(XMLIDs.XMLClassId, pdu);
            InstanceId = new _ObjectInstanceId(XMLIDs.XMLInstanceId, pdu);
            AttributeId = new _ObjectAttributeId(XMLIDs.XMLAttributeId, pdu);
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            xml.xmlOpenTagLn(xmlId);
            xml.incIndent();
            ClassId.ToXml(xml);
            InstanceId.ToXml(xml);
            AttributeId.ToXml(xml);
            xml.decIndent();
            xml.xmlCloseTagLn(xmlId);
        }
    }
}
