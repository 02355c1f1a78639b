/*
 * Maps an enumerated application-reference reason between a named XML attribute and a single byte
 * in the PDU. The XML constructor turns the text of the value attribute into one of seven codes
 * from 0 to 6, and ToXml turns the code back into that text. The binary side reads or writes the
 * code as one raw byte with no tag.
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

public class _ApplicationReference : CosemPduBase {
  public const int Other = 0x00;
  public const int TimeElapsed = 0x01;
  public const int ApplicationUnreachable = 0x02;
  public const int ApplicationReferenceInvalid = 0x03;
  public const int ApplicationContextUnsupported = 0x04;
  public const int ProviderCommunicationError = 0x05;
  public const int DecipheringError = 0x06;

	/// <summary>
	/// Holds one of the constants above when set from XML; the PDU constructor stores whatever
	/// ReadByte returns without checking it against them.
	/// </summary>
	public int value;

  public _ApplicationReference(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;

	parser.XMLAssertStartTag(xmlId);
	string val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
	// Names are compared with case-sensitive String.Equals, so "other" in lower case would be
	// rejected as an illegal element.
	if (val.Equals("Other")) {
		value = Other;
	} else if (val.Equals("TimeElapsed")) {
		value = TimeElapsed;
	} else if (val.Equals("ApplicationUnreachable")) {
		value = ApplicationUnreachable;
	} else if (val.Equals("ApplicationReferenceInvalid")) {
		value = ApplicationReferenceInvalid;
	} else if (val.Equals("ApplicationContextUnsupported")) {
		value = ApplicationContextUnsupported;
	} else if (val.Equals("ProviderCommunicationError")) {
		value = ProviderCommunicationError;
	} else if (val.Equals("DecipheringError")) {
		value = DecipheringError;
	} else {
		throw new XmlPduException("_ApplicationReference: illegal element " + val);
	}
	// Only a single next() follows the start tag, because the value lives in an attribute; there
	// are no children to walk and no stop tag is asserted.
	parser.next();
  }


  public override void ToPdu(PduOutputStream pdu) {
	pdu.WriteByte((byte)value);
  }


  public _ApplicationReference(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;
	value = pdu.ReadByte();
  }


  public override void ToXml(XmlStringBuffer xml) {
	System.Text.StringBuilder strVal = new System.Text.StringBuilder();

	switch (value) {
	case Other:
		strVal.Append("Other");
		break;
	case TimeElapsed:
		strVal.Append("TimeElapsed");
		break;
	case ApplicationUnreachable:
		strVal.Append("ApplicationUnreachable");
		break;
	case ApplicationReferenceInvalid:
		strVal.Append("ApplicationReferenceInvalid");
		break;
	case ApplicationContextUnsupported:
		strVal.Append("ApplicationContextUnsupported");
		break;
	case ProviderCommunicationError:
		strVal.Append("ProviderCommunicationError");
		break;
	case DecipheringError:
		strVal.Append("DecipheringError");
		break;
	// A code read from a PDU that matches none of the seven, for example 7, is rejected only here
	// on XML output, not when it was read.
	default:
		throw new XmlPduException("_ApplicationReference: case range");
	}
	xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, strVal, 1);
  }
}
}
#pragma warning restore 1591
