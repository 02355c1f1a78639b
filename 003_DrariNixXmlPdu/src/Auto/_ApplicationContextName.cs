/*
 * Reads an object identifier from the current XML start tag and then advances the parser past it,
 * or reads it straight from PDU bytes; either way xmlId is kept for output.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ApplicationContextName : BERObjectIdentifier
    {

        public _ApplicationContextName(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            parser.XMLAssertStartTag(xmlId);
            LoadFromXml(parser);
            parser.next();
        }

        public _ApplicationContextName(int xmlId,PduInputStream pdu) 
        {
            this.xmlId=xmlId;
            LoadfromPdu(pdu);
        }
    }

}
