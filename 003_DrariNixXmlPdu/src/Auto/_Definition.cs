/*
 * Maps a small enumerated code between its name in an XML Value attribute and a single byte in the
 * PDU. Parsing XML accepts only the four listed names and stores their numbers. Writing XML maps
 * the number back and throws on any other value, while the PDU paths copy the byte without a range
 * check.
 */
using System;
using System.Text;

using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _Definition : CosemPduBase
  {
    public const int Other                 = 0;
    public const int ObjectUndefined       = 1;
    public const int ObjectClassInconsistent     = 2;
    public const int ObjectAttributeInconsistent = 3;

    public int  value;
    
    public _Definition (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      parser.XMLAssertStartTag(xmlId);

      // Names are compared case-sensitively. For example, "ObjectUndefined" becomes 1 and is later
      // written to the PDU as byte 0x01, while "objectundefined" throws.
      string tmp = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();

      if (tmp.Equals("Other")) 
      {
        value = Other;
      } 
      else if (tmp.Equals("ObjectUndefined")) 
      {
        value = ObjectUndefined;
      } 
      else if (tmp.Equals("ObjectClassInconsistent")) 
      {
        value = ObjectClassInconsistent;
      }
      else if (tmp.Equals("ObjectAttributeInconsistent")) 
      {
        value = ObjectAttributeInconsistent;
      } 
      else 
      {
        throw new XmlPduException("_Definition: illegal element " + tmp);
      }

      parser.next();
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      pdu.WriteByte((byte)value);
    }

    public _Definition (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      // Any byte is stored here unchecked. A value outside 0 to 3 is rejected only when ToXml
      // runs; ToPdu writes it back unchanged.
      value = pdu.ReadByte();
    }

    public override void ToXml(XmlStringBuffer xml)
    {
      StringBuilder sb = new StringBuilder();

      switch (value) 
      {
        case Other:sb.Append("Other");break;
        case ObjectUndefined:sb.Append("ObjectUndefined");break;
        case ObjectClassInconsistent:sb.Append("ObjectClassInconsistent");break;
        case ObjectAttributeInconsistent:sb.Append("ObjectAttributeInconsistent");break;
        default: throw new XmlPduException("_Definition: case range");
      }
      xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, sb, 1);
    }
   }
}
