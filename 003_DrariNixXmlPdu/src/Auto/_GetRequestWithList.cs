/*
 * Represents a get request that carries an invoke-id-and-priority field followed by a list of
 * attribute descriptors with selection. Every path (XML parse, PDU read, PDU write and XML output)
 * handles the two fields in that fixed order. No tag or length byte of its own is added, so the
 * two fields' encodings sit back to back in the PDU.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _GetRequestWithList : CosemPduBase
    {
        public            _InvokeIdAndPriority               InvokeIdAndPriority;
        public            _ListOfAttributeDescriptorWithSelection  AttributeDescriptorList;

        public _GetRequestWithList(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            parser.xmlAssertStartTagAndNext(xmlId);
            InvokeIdAndPriority= new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
            AttributeDescriptorList= new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList, parser);
            parser.xmlAssertStopTagAndNext(xmlId);
        }

        public override void ToPdu(PduOutputStream pdu)
        {
            InvokeIdAndPriority.ToPdu(pdu);
            AttributeDescriptorList.ToPdu(pdu);
        }

        public _GetRequestWithList(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            // The read order must match ToPdu's write order, since nothing in the bytes marks
            // where one field ends.
            InvokeIdAndPriority= new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
            AttributeDescriptorList= new _ListOfAttributeDescriptorWithSelection(XMLIDs.XMLAttributeDescriptorList, pdu);
        }


        public override void ToXml(XmlStringBuffer xml)
        {
        	xml.xmlOpenTagLn(xmlId);
        	xml.incIndent();
        	InvokeIdAndPriority.ToXml(xml);
        	AttributeDescriptorList.ToXml(xml);
        	xml.decIndent();
        	xml.xmlCloseTagLn(xmlId);
        }
    }

}
