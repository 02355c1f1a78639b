/*
 * Holds one read result chosen from data, a data-access error, a data block result or a block
 * number, converting it between XML and PDU form. Both the XML constructor and FromPdu record the
 * choice as tag 0 to 3 and build the matching child. ToPdu writes that tag byte ahead of the
 * child's encoding. With xmlId set to XMLIgnore, the wrapper element is neither read nor written.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _SingleReadResponse : CosemPduBase
    {
        private int tag;
        private CosemPduBase value;

        public _SingleReadResponse(){}

        public _SingleReadResponse(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(XMLIDs.XMLData))
            {
                tag=0;
                value = new _Data(XMLIDs.XMLData, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLDataAccessError))
            {
                // The error branch parses a _DataAccessResult under the XMLDataAccessError element
                // id, and FromPdu gives it the same id.
                tag=1;
                value = new _DataAccessResult(XMLIDs.XMLDataAccessError, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLDataBlockResult))
            {
                tag=2;
                value = new _DataBlockResult(XMLIDs.XMLDataBlockResult, parser);
            }
            else if (parser.isStartTag(XMLIDs.XMLBlockNumber))
            {
                tag=3;
                value = new _Unsigned16(XMLIDs.XMLBlockNumber, parser);
            }
            else throw new XmlPduException("_SingleReadResponse: illegal choice");
            if (xmlId!=XMLIDs.XMLIgnore) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _SingleReadResponse(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        public void FromPdu(PduInputStream pdu) 
        {
            // A leading byte of 3, for example, reads a block number next; anything outside 0 to 3
            // throws.
            tag=pdu.ReadByte();
            switch (tag)
            {
                case 0:
                    value = new _Data(XMLIDs.XMLData, pdu);
                    break;
                case 1:
                    value = new _DataAccessResult(XMLIDs.XMLDataAccessError, pdu);
                    break;
                case 2:
                    value = new _DataBlockResult(XMLIDs.XMLDataBlockResult, pdu);
                    break;
                case 3:
                    value = new _Unsigned16(XMLIDs.XMLBlockNumber, pdu);
                    break;
                default  : 
                    throw new XmlPduException("_SingleReadResponse (from pdu) : illegal tag " + tag.ToString());
            }
        }

        public override void ToPdu(PduOutputStream pdu)
        {
            pdu.WriteByte((byte)tag);
            value.ToPdu(pdu);
        }

        public override void ToXml(XmlStringBuffer xml)
        {
        	// XMLIgnore writes only the child, matching the parse path, which expects no wrapper
        	// in that case.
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
