/*
 * Maps an enumerated initiate error reason between a named XML attribute and a single raw PDU
 * byte. Five names map to the codes 0 to 4. The XML constructor rejects any other name, while the
 * PDU constructor accepts any byte, so an unknown code is rejected only later, by ToXml.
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
public class _Initiate : CosemPduBase {
  public const int Other = 0x00;
  public const int DlmsVersionTooLow = 0x01;
  public const int IncompatibleConformance = 0x02;
  public const int PduSizeTooShort = 0x03;
  public const int RefusedByTheVDEHandler = 0x04;

	/// <summary>
	/// Not range-checked on the binary path, so it can hold a code that has no name.
	/// </summary>
	public int value;


    public _Initiate(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;

        parser.XMLAssertStartTag(xmlId);
		// The value attribute carries the reason's name; for example, value="PduSizeTooShort"
		// gives 3.
		string val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
		if (val.Equals("Other")) {
			value = Other;
		} else if (val.Equals("DlmsVersionTooLow")) {
			value = DlmsVersionTooLow;
		} else if (val.Equals("IncompatibleConformance")) {
			value = IncompatibleConformance;
		} else if (val.Equals("PduSizeTooShort")) {
			value = PduSizeTooShort;
		} else if (val.Equals("RefusedByTheVDEHandler")) {
			value = RefusedByTheVDEHandler;
		} else {
			throw new XmlPduException("_Initiate: illegal element " + val);
		}
		parser.next();
	}


	public override void ToPdu(PduOutputStream pdu) {
		// The cast keeps only the low 8 bits, so a value outside 0 to 255 would be truncated; for
		// example, 256 is written as 0.
		pdu.WriteByte((byte)value);
	}


	public _Initiate(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;

		value = pdu.ReadByte();
	}


	public override void ToXml(XmlStringBuffer xml) {
		System.Text.StringBuilder strVal = new System.Text.StringBuilder();

		switch (value) {
		case Other:
			strVal.Append("Other");
			break;
		case DlmsVersionTooLow:
			strVal.Append("DlmsVersionTooLow");
			break;
		case IncompatibleConformance:
			strVal.Append("IncompatibleConformance");
			break;
		case PduSizeTooShort:
			strVal.Append("PduSizeTooShort");
			break;
		case RefusedByTheVDEHandler:
			strVal.Append("RefusedByTheVDEHandler");
			break;
		default:
			throw new XmlPduException("_Initiate: case range");
		}
		xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, strVal, 1);
	}
}
}
#pragma warning restore 1591
