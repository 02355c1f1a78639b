/*
 * Holds one of four action-response variants and converts it between XML elements and PDU bytes.
 * Both the XML constructor and FromPdu record the variant as a tag from 1 to 4 beside the parsed
 * child. ToPdu writes that tag byte ahead of the child's own encoding, so a decoded object
 * re-encodes with the same leading byte. When xmlId is XMLIgnore, no wrapper element is read or
 * written, and the chosen child element stands alone.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ActionResponse : CosemPduBase
    {
        /// <summary>
        /// Variant number from 1 to 4; the XML parser, FromPdu and ToPdu all use the same numbers.
        /// </summary>
        private int tag;
        private CosemPduBase value;

        public _ActionResponse(){}

        public _ActionResponse(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            // Consumes the wrapper start tag so that the current token is the chosen child's start
            // tag.
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(XMLIDs.XMLActionResponseNormal))
            {
                tag=1;
                value = new _ActionResponseNormal(XMLIDs.XMLActionResponseNormal, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLActionResponseWithPBlock))
            {
                tag=2;
                value = new _ActionResponseWithPBlock(XMLIDs.XMLActionResponseWithPBlock, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLActionResponseWithList))
            {
                tag=3;
                value = new _ActionResponseWithList(XMLIDs.XMLActionResponseWithList, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLActionResponseForNextPBlock))
            {
                tag=4;
                value = new _ActionResponseForNextPBlock(XMLIDs.XMLActionResponseForNextPBlock, parser);
            }
            else throw new XmlPduException("_ActionResponse: illegal choice");
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _ActionResponse(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        public void FromPdu(PduInputStream pdu) 
        {
            // The first byte picks the variant; for example, a byte of 3 reads the rest as a list
            // response, while 0 or 5 throws.
            tag=pdu.ReadByte();
            switch (tag)
            {
                case 1:
                    value = new _ActionResponseNormal(XMLIDs.XMLActionResponseNormal, pdu);
                    break;
                case 2:
                    value = new _ActionResponseWithPBlock(XMLIDs.XMLActionResponseWithPBlock, pdu);
                    break;
                case 3:
                    value = new _ActionResponseWithList(XMLIDs.XMLActionResponseWithList, pdu);
                    break;
                case 4:
                    value = new _ActionResponseForNextPBlock(XMLIDs.XMLActionResponseForNextPBlock, pdu);
                    break;
                    default  : 
                    throw new XmlPduException("_ActionResponse (from pdu) : illegal tag " + tag.ToString());
            }
        }

        public override void ToPdu(PduOutputStream pdu)
        {
            pdu.WriteByte((byte)tag);
            value.ToPdu(pdu);
        }

        public override void ToXml(XmlStringBuffer xml)
        {
        	if (xmlId!=XMLIDs.XMLIgnore)		
        	{
	        	xml.xmlOpenTagLn(xmlId);
        		xml.incIndent();
        		value.ToXml(xml);
        		xml.decIndent();
      			xml.xmlCloseTagLn(xmlId);
      		}
      		else
      		{
      		        value.ToXml(xml);
      		}
        }
    }

}
