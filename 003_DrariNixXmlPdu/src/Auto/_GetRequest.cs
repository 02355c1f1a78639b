/*
 * Represents a choice among three get-request variants: the chosen variant is kept in value and
 * its number in tag. The XML constructor picks the variant from the next start tag. The PDU path
 * picks it from a leading byte of 1, 2 or 3, and ToPdu writes that byte back before the variant.
 * When xmlId is XMLIgnore no wrapper element is read or written, so the variant's element stands
 * alone in the XML.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _GetRequest : CosemPduBase
  {
    private int tag;
    private CosemPduBase value;

    /// <summary>
    /// Leaves tag at 0 and value null; FromPdu fills both afterwards.
    /// </summary>
    public _GetRequest () : base() {}

    public _GetRequest (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;
      // The wrapper element is optional: with XMLIgnore, the parser must already be positioned on
      // the variant's element.
      if (xmlId != XMLIDs.XMLIgnore) parser.xmlAssertStartTagAndNext(xmlId);

      if (parser.isStartTag(XMLIDs.XMLGetRequestNormal))
      {
        // These numbers must match the cases in FromPdu, because ToPdu writes this number as the
        // choice byte.
        this.tag = 1;
        value = new _GetRequestNormal(XMLIDs.XMLGetRequestNormal, parser);
      }
      else if (parser.isStartTag(XMLIDs.XMLGetRequestForNextDataBlock))
      {
        this.tag = 2;
        value = new _GetRequestForNextDatablock(XMLIDs.XMLGetRequestForNextDataBlock, parser);
      }
      else if (parser.isStartTag(XMLIDs.XMLGetRequestWithList))
      {
        this.tag = 3;
        value = new _GetRequestWithList(XMLIDs.XMLGetRequestWithList, parser);
      }
      else
      {
        throw new XmlPduException("_GetRequest: illegal choice");
      }

      if (xmlId != XMLIDs.XMLIgnore) parser.xmlAssertStopTagAndNext(xmlId);
    }

    public _GetRequest (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;
      FromPdu(pdu);
    }

    public void FromPdu(PduInputStream pdu)
    {
      // The choice byte selects the variant. For example, a first byte of 2 decodes the rest as a
      // next-data-block request, while a first byte of 4 throws.
      this.tag = pdu.ReadByte();
      switch (this.tag)
      {
        case 1:
          value = new _GetRequestNormal(XMLIDs.XMLGetRequestNormal, pdu);
          break;
        case 2:
          value = new _GetRequestForNextDatablock(XMLIDs.XMLGetRequestForNextDataBlock, pdu);
          break;
        case 3:
          value = new _GetRequestWithList(XMLIDs.XMLGetRequestWithList, pdu);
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
      // Mirrors the constructor: with XMLIgnore, only the variant's own element is emitted, with
      // no added indentation.
      if (xmlId != XMLIDs.XMLIgnore)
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
