/*
 * Builds a counted sequence of attribute descriptors with selection from either XML or PDU bytes
 * and stores them in the inherited elements array. In XML the count comes from a qty attribute,
 * and members are read while the parser's token stays 1. In the PDU the count is a variable-length
 * unsigned integer followed by that many encoded members.
 */
using System.Collections.Generic;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ListOfAttributeDescriptorWithSelection : SequenceOf
    {
        public _ListOfAttributeDescriptorWithSelection(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;

            int count, i;
            int memberId = XMLIDs.XML_AttributeDescriptorWithSelection;

            parser.XMLAssertStartTag(xmlId);
            count=parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
            elements= new CosemPduBase[count];

            i=0;
            parser.next();
            // Stops when parser.token is no longer 1 or once qty members are read, whichever comes
            // first.
            while (parser.token==1 && i<elements.Length)
            { 
                elements[i++]=new _AttributeDescriptorWithSelection(memberId,parser);
            }
            parser.xmlAssertStopTagAndNext(xmlId);
            SetTrialLimits();
       }

        public _ListOfAttributeDescriptorWithSelection(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            int count=Misc.decodeVarLengthUnsignedInteger(pdu);
            // A negative decoded count is rejected before any member is read.
            if (count < 0) throw new XmlPduException("_ListOfAttributeDescriptorWithSelection (from pdu) : illegal count " + count.ToString());
            List<CosemPduBase> items = new List<CosemPduBase>();
            for(int i=0;i<count; i++)
            {
                items.Add(new _AttributeDescriptorWithSelection(XMLIDs.XML_AttributeDescriptorWithSelection, pdu));
            }
            elements= items.ToArray();
            SetTrialLimits();
         }


        public override void ToXml(XmlStringBuffer xml)
        {
        	SaveToXml(xml, 0);
        }
    }

}
