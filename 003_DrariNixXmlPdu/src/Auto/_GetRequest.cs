using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _GetRequest : CosemPduBase
  {
    private int tag;
    private CosemPduBase value;

    public _GetRequest () : base() {}

    public _GetRequest (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;
      if (xmlId != 222) parser.xmlAssertStartTagAndNext(xmlId);

      if (parser.isStartTag(214))
      {
        this.tag = 1;
        value = new _GetRequestNormal(214, parser);
      }
      else if (parser.isStartTag(213))
      {
        this.tag = 2;
        value = new _GetRequestForNextDatablock(213, parser);
      }
      else if (parser.isStartTag(215))
      {
        this.tag = 3;
        value = new _GetRequestWithList(215, parser);
      }
      else
      {
        throw new XmlPduException("_GetRequest: illegal choice");
      }

      if (xmlId != 222) parser.xmlAssertStopTagAndNext(xmlId);
    }

    public _GetRequest (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;
      FromPdu(pdu);
    }

    public void FromPdu(PduInputStream pdu)
    {
      this.tag = pdu.ReadByte();
      switch (this.tag)
      {
        case 1:
          value = new _GetRequestNormal(214, pdu);
          break;
        case 2:
          value = new _GetRequestForNextDatablock(213, pdu);
          break;
        case 3:
          value = new _GetRequestWithList(215, pdu);
          break;
        default:
          throw new XmlPduException("_GetRequest (from pdu) : illegal tag " + tag.ToString());
      }
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      pdu.WriteByte((byte)tag);
      value.ToPdu(pdu);
    }

    /*
        <GetRequest>            => xmlOpenTagLn
    pduType Normal            =>   
          <GetRequestNormal>        => xmlOpenTagLn
            .........
          </GetRequestNormal>       => xmlCloseTagLn
    pduType NextDatablock     =>   
          <GetRequestForNextDatablock>
            .........
          </GetRequestForNextDatablock>       
    pduType WithList          => 
          <GetRequestWithList>
            .........
          </GetRequestWithList>
        </GetRequest>           => xmlCloseTagLn 
    */   
    public override void ToXml(XmlStringBuffer xml)
    {
      if (xmlId != 222)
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
