/*
 * Groups a last-block flag, a 16-bit block number and raw octet data, and converts them between
 * XML and PDU form. Each direction handles the three fields in this same order. The PDU form adds
 * no tag or length of its own, so a reader finds the fields only by position.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _DataBlockResult : CosemPduBase
  {
    public _Boolean LastBlock;
    public _Unsigned16 BlockNumber;
    public _OctetString RawData;

    public _DataBlockResult (int xmlId, XMLParser parser)
    {
      this.xmlId=xmlId;

      // Consumes the wrapper start tag; the three child constructors must then find their elements
      // in this order.
      parser.xmlAssertStartTagAndNext(xmlId);

      LastBlock   = new _Boolean(XMLIDs.XMLLastBlock, parser);
      BlockNumber = new _Unsigned16(XMLIDs.XMLBlockNumber, parser);
      RawData     = new _OctetString(XMLIDs.XMLRawData, parser);

      // The wrapper's end tag must come right after RawData, so an extra child element fails here.
      parser.xmlAssertStopTagAndNext(xmlId);
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      LastBlock.ToPdu(pdu);
      BlockNumber.ToPdu(pdu);
      RawData.ToPdu(pdu);
    }

    public _DataBlockResult (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      LastBlock = new _Boolean(XMLIDs.XMLLastBlock, pdu);
      BlockNumber = new _Unsigned16(XMLIDs.XMLBlockNumber, pdu);
      RawData     = new _OctetString(XMLIDs.XMLRawData, pdu);
    }

    public override void ToXml(XmlStringBuffer xml)
    {
      xml.xmlOpenTagLn(xmlId);
      xml.incIndent();

      LastBlock.ToXml(xml);
      BlockNumber.ToXml(xml);
      RawData.ToXml(xml);
      xml.decIndent();
      xml.xmlCloseTagLn(xmlId);
    }
   }
}
