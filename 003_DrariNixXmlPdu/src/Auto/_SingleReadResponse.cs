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
            if (xmlId!=222) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(186))
            {
                tag=0;
                value = new _Data(186, parser);
            }
            else if (parser.isStartTag(187))
            {
                tag=1;
                value = new _DataAccessResult(187, parser);
            }
            else if (parser.isStartTag(191))
            {
                tag=2;
                value = new _DataBlockResult(191, parser);
            }
            else if (parser.isStartTag(171))
            {
                tag=3;
                value = new _Unsigned16(171, parser);
            }
            else throw new XmlPduException("_SingleReadResponse: illegal choice");
            if (xmlId!=222) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _SingleReadResponse(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        public void FromPdu(PduInputStream pdu) 
        {
            tag=pdu.ReadByte();
            switch (tag)
            {
                case 0:
                    value = new _Data(186, pdu);
                    break;
                case 1:
                    value = new _DataAccessResult(187, pdu);
                    break;
                case 2:
                    value = new _DataBlockResult(191, pdu);
                    break;
                case 3:
                    value = new _Unsigned16(171, pdu);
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
        	if (xmlId!=222)		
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
