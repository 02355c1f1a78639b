/*
 * Holds a counted list of _Data elements. The XML form declares the count in a Qty attribute and
 * lists the elements as unwrapped children. The PDU form prefixes them with a variable-length
 * count read by Misc.decodeVarLengthUnsignedInteger.
 */
namespace DrariNix.XmlPdu.Auto {

    using DrariNix.XmlPdu.Infra;
    
    public class _ListOfData : SequenceOf {

        public _ListOfData(int xmlId, XMLParser parser) 
        {
            this.xmlId = xmlId;
            int i, elementQty;            
            const int ElementsXmlId = XMLIDs.XMLIgnore;
            parser.XMLAssertStartTag(xmlId);
            elementQty = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
            // The count must fit the two-byte variable-length form, so it is limited to 0 to
            // 65535.
            if (elementQty < 0 || elementQty > 65535) {
                throw new XmlPduException("_ListOfData: illegal element qty " + elementQty);
            }
            elements = new CosemPduBase[elementQty];
            i = 0;
            parser.next();
            // Stops at the first non-start token or when the array is full. With fewer children
            // than Qty, the remaining entries stay null.
            while (parser.token == XMLParser.xtStartTag && i < elements.Length) {
                elements[i++] = new _Data(ElementsXmlId, parser);
            }
            parser.xmlAssertStopTagAndNext(xmlId);
            SetTrialLimits();
        }
        
        public _ListOfData(int xmlId, PduInputStream pdu) {
            this.xmlId = xmlId;
            int i, arrayLength = Misc.decodeVarLengthUnsignedInteger(pdu);
            elements = new CosemPduBase[arrayLength];
            for (i = 0; i < arrayLength; i++) {
                elements[i] = new _Data(XMLIDs.XML_Data, pdu);
            }
            SetTrialLimits();
        }
        
        public override void ToXml(XmlStringBuffer xml) {
            SaveToXml(xml, 1);
        }
    }
}
