/*
 * Pairs an action result with optional return parameters and converts them between XML and PDU
 * form. In the PDU, the parameters follow a presence byte that is 0x01 when they are present and
 * 0x00 when they are absent. In XML, they appear only as an optional element after Result.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _SingleActionResponse : CosemPduBase
  {
    public _ActionResult Result;
    public _GetDataResult ReturnParameters;   // OPTIONAL

    public _SingleActionResponse (int xmlId, XMLParser parser)
    {
      this.xmlId= xmlId;

      parser.xmlAssertStartTagAndNext(xmlId);

      Result          = new _ActionResult(XMLIDs.XMLResult, parser);
      // Return parameters are recognized only when their start tag directly follows Result;
      // otherwise the field stays null.
      if (parser.isStartTag(XMLIDs.XMLReturnParameters)) 
      {
        ReturnParameters = new _GetDataResult(XMLIDs.XMLReturnParameters, parser);
      }

      parser.xmlAssertStopTagAndNext(xmlId);
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      Result.ToPdu(pdu);

      if (ReturnParameters != null)
      {
        pdu.WriteByte(0x01);
        ReturnParameters.ToPdu(pdu);
      }
      else
      {
        pdu.WriteByte(0x00);
      }
    }

    public _SingleActionResponse (int xmlId, PduInputStream pdu) 
    {
      this.xmlId=xmlId;

      Result          = new _ActionResult(XMLIDs.XMLResult, pdu);

      // Any nonzero presence byte means parameters follow, although ToPdu writes only 0x01.
      if (pdu.ReadByte() != 0x00) 
      {
        ReturnParameters = new _GetDataResult(XMLIDs.XMLReturnParameters, pdu);
      }
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      xml.xmlOpenTagLn(xmlId);
      xml.incIndent();

      Result.ToXml(xml);
      if (ReturnParameters != null) ReturnParameters.ToXml(xml);

      xml.decIndent();
      xml.xmlCloseTagLn(xmlId);
    }
   }
}
