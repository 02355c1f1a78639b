/*
 * Pairs an invoke-id-and-priority field with a data block and converts them between XML and PDU
 * form. Both parsers read the two children in the same fixed order, and both writers emit them in
 * that order. The PDU form adds no tag or length of its own, while the XML form wraps the pair in
 * the element named by xmlId.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _ActionRequestWithPBlock : CosemPduBase
  {
    public _InvokeIdAndPriority  InvokeIdAndPriority;
    public _DataBlock_SA PBlock;

    public _ActionRequestWithPBlock (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;
      // Consumes the wrapper start tag so that each child constructor begins at its own element.
      parser.xmlAssertStartTagAndNext(xmlId);

      InvokeIdAndPriority = new _InvokeIdAndPriority  (XMLIDs.XMLInvokeIdAndPriority, parser);
      PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock, parser);

      parser.xmlAssertStopTagAndNext(xmlId);
    }


    public override void ToPdu(PduOutputStream pdu)
    {
      InvokeIdAndPriority.ToPdu(pdu);
      PBlock.ToPdu(pdu);
    }

    public _ActionRequestWithPBlock (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      InvokeIdAndPriority = new _InvokeIdAndPriority  (XMLIDs.XMLInvokeIdAndPriority, pdu);
      PBlock = new _DataBlock_SA(XMLIDs.XMLPBlock, pdu);
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      xml.xmlOpenTagLn(xmlId);
      xml.incIndent();

      InvokeIdAndPriority.ToXml(xml);
      PBlock.ToXml(xml);

      xml.decIndent();
      xml.xmlCloseTagLn(xmlId);
    }
  }
}
