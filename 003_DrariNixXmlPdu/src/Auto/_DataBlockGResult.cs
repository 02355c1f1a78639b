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
            if (xmlId!=222) parser.xmlAssertStartTagAndNext(xmlId);
            if (parser.isStartTag(296))
            {
                tag=0;
                value = new _OctetString(296, parser);
            }
            else if (parser.isStartTag(188))
            {
                tag=1;
                value = new _DataAccessResult(188, parser);
            }
            else throw new XmlPduException("_DataBlockGResult: illegal choice");
            if (xmlId!=222) parser.xmlAssertStopTagAndNext(xmlId);
        }

        public _DataBlockGResult(int xmlId, PduInputStream pdu) 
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
                    value = new _OctetString(296, pdu);
                    break;
                case 1:
                    value = new _DataAccessResult(188, pdu);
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
