/*
 * Groups a last-block flag, a 32-bit block number and a result, and converts them between XML and
 * PDU form. Both constructors and both writers use this field order. The PDU form has no tag or
 * length of its own, so the fields are located only by their position.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _DataBlock_G : CosemPduBase
  {
    public _Boolean LastBlock;
    public _Unsigned32 BlockNumber;
    public _DataBlockGResult Result;

    public _DataBlock_G (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      // Consumes the wrapper start tag so that LastBlock's constructor begins at its own element.
      parser.xmlAssertStartTagAndNext(xmlId);

      LastBlock   = new _Boolean(XMLIDs.XMLLastBlock, parser);
      BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, parser);
      Result      = new _DataBlockGResult(XMLIDs.XMLResult, parser);

      // Only the wrapper's end tag may follow the three children.
      parser.xmlAssertStopTagAndNext(xmlId);
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      LastBlock.ToPdu(pdu);
      BlockNumber.ToPdu(pdu);
      Result.ToPdu(pdu);
    }

    public _DataBlock_G (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      LastBlock   = new _Boolean(XMLIDs.XMLLastBlock, pdu);
      BlockNumber = new _Unsigned32(XMLIDs.XMLBlockNumber, pdu);
      Result      = new _DataBlockGResult(XMLIDs.XMLResult, pdu);
    }

    public override void ToXml(XmlStringBuffer xml)
    {
      xml.xmlOpenTagLn(xmlId);
      xml.incIndent();

      LastBlock.ToXml(xml);
      BlockNumber.ToXml(xml);
      Result.ToXml(xml);

      xml.decIndent();
      xml.xmlCloseTagLn(xmlId);
    }
   }
}
