using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
    public class _ActionResponse : CosemPduBase
    {
        private int tag;
        private CosemPduBase value;

        public _ActionResponse(){}

        public _ActionResponse(int xmlId, XMLParser parser)
        {
            this.xmlId=xmlId;
            if (xmlId!=222) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(150))
            {
                tag=1;
                value = new _ActionResponseNormal(150, parser);
            }
            else if (parser.isStartTag(152))
            {
                tag=2;
                value = new _ActionResponseWithPBlock(152, parser);
            }
            else if (parser.isStartTag(151))
            {
                tag=3;
                value = new _ActionResponseWithList(151, parser);
            }
            else if (parser.isStartTag(149))
            {
                tag=4;
                value = new _ActionResponseForNextPBlock(149, parser);
            }
            else throw new XmlPduException("_ActionResponse: illegal choice");
            if (xmlId!=222) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _ActionResponse(int xmlId, PduInputStream pdu) 
        {
            this.xmlId = xmlId;
            FromPdu(pdu);
        }
        public void FromPdu(PduInputStream pdu) 
        {
            tag=pdu.ReadByte();
            switch (tag)
            {
                case 1:
                    value = new _ActionResponseNormal(150, pdu);
                    break;
                case 2:
                    value = new _ActionResponseWithPBlock(152, pdu);
                    break;
                case 3:
                    value = new _ActionResponseWithList(151, pdu);
                    break;
                case 4:
                    value = new _ActionResponseForNextPBlock(149, pdu);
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
