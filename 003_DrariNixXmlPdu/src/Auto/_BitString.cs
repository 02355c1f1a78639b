using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  // Data bit-string [4]: A-XDR bit count and the packed bytes
  public class _BitString : BitStr
  {
    /// <summary>
    /// All parsing and encoding is inherited from BitStr. The Data tag byte 4 is written and read
    /// by _Data, not here.
    /// </summary>
    public _BitString (int xmlId, XMLParser parser) : base(xmlId, parser)
    {
    }

    public _BitString (int xmlId, PduInputStream pdu) : base(xmlId, pdu)
    {
    }
  }
}
