/*
 * Loads an octet string from the current XML start tag and then advances past it, or loads it from
 * PDU bytes; in both cases Size is set to -1 before the load.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _OctetString : OctetString
    {

        public _OctetString(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            Size=-1;
            parser.XMLAssertStartTag(xmlId);
            LoadFromXml(parser);
            parser.next();
        }

        public _OctetString(int xmlId,PduInputStream pdu) 
        {
            this.xmlId=xmlId;
            Size=-1;
            LoadfromPdu(pdu);
        }
    }

}
