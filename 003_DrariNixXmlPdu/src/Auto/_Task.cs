/*
 * Maps an enumerated task state between a named XML attribute and a single raw PDU byte, using
 * five codes from 0 to 4. The XML constructor rejects unknown names and the PDU constructor stores
 * any byte. ToXml rejects any code that has no name.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
/////////////////////////////////////////////////////////////////////////////////////////////////
//
// Enumerated 
//
/////////////////////////////////////////////////////////////////////////////////////////////////

public class _Task : CosemPduBase {
  public const int Other = 0x00;
  public const int NoRemoteControl = 0x01;
  public const int TiStopped = 0x02;
  public const int TiRunning = 0x03;
  public const int TiUnusable = 0x04;

  public int value;

  public _Task(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;

    parser.XMLAssertStartTag(xmlId);
    // Matching is exact and case-sensitive; for example, value="TiRunning" yields 3.
    string val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
    if (val.Equals("Other")) {
      value = Other; 
    } else if (val.Equals("NoRemoteControl")) {
      value = NoRemoteControl; 
    } else if (val.Equals("TiStopped")) {
      value = TiStopped; 
    } else if (val.Equals("TiRunning")) {
      value = TiRunning; 
    } else if (val.Equals("TiUnusable")) {
      value = TiUnusable; 
    } else {
      throw new XmlPduException("_Task: illegal element " + val);
    }
    // Only a single next() follows, because the value sits in an attribute and there are no
    // children to read.
    parser.next();
  }


  public override void ToPdu(PduOutputStream pdu) {
    // Unlike _ReleaseRequestReason, no prefix byte is written before the code.
    pdu.WriteByte((byte)value);
  }


  public _Task(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;

    // The byte is not checked against the constants, so an out-of-range code is caught only when
    // ToXml runs.
    value = pdu.ReadByte();
  }


  public override void ToXml(XmlStringBuffer xml) {
    System.Text.StringBuilder strVal = new System.Text.StringBuilder();

    switch (value) {
    case Other: 
      strVal.Append("Other"); 
      break;
    case NoRemoteControl: 
      strVal.Append("NoRemoteControl"); 
      break;
    case TiStopped: 
      strVal.Append("TiStopped"); 
      break;
    case TiRunning: 
      strVal.Append("TiRunning"); 
      break;
    case TiUnusable: 
      strVal.Append("TiUnusable"); 
      break;
    default:
      throw new XmlPduException("_Task: case range");
    }
    xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, strVal, 1);
  }
}
}
#pragma warning restore 1591
