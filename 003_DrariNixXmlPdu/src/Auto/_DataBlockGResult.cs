/*
 * Holds a two-way choice between raw octet data and a data-access result, converting it between
 * XML and PDU form. The XML constructor and FromPdu both set tag to 0 for raw data or 1 for the
 * access result. ToPdu writes that tag byte before the child's bytes, so the choice survives a
 * round trip. An xmlId of XMLIgnore drops the wrapper element on both read and write.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _DataBlockGResult : CosemPduBase
    {
        private int tag;
        private CosemPduBase value;

        public _DataBlockGResult(){}

        public _DataBlockGResult(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(XMLIDs.XMLRawData))
            {
                // Tag 0 is the byte ToPdu emits for the raw-data branch and the byte FromPdu
                // expects for it.
                tag=0;
                value = new _OctetString(XMLIDs.XMLRawData, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLDataAccessResult))
            {
                tag=1;
                value = new _DataAccessResult(XMLIDs.XMLDataAccessResult, parser);
            }
            else throw new XmlPduException("_DataBlockGResult: illegal choice");
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _DataBlockGResult(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        public void FromPdu(PduInputStream pdu) 
        {
            // Any leading byte other than 0 or 1, such as 2, ends decoding with an exception that
            // names the tag.
            tag=pdu.ReadByte();
            switch (tag)
            {
                case 0:
                    value = new _OctetString(XMLIDs.XMLRawData, pdu);
                    break;
                case 1:
                    value = new _DataAccessResult(XMLIDs.XMLDataAccessResult, pdu);
                    break;
                    default  : 
                    throw new XmlPduException("_DataBlockGResult (from pdu) : illegal tag " + tag.ToString());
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
