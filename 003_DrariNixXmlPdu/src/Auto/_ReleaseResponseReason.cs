/*
 * Maps a release response reason between its XML name and a PDU form that is the tag
 * _ReleaseResponseReason_Tag followed by one value byte. Only the three listed codes have names,
 * and any other code throws when written to XML.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {


public class _ReleaseResponseReason : CosemPduBase {

// ASN1 constant value list:
	public const int Normal = 0;
	public const int NotFinished = 1;
	public const int UserDefined = 30;
	public int value;

	//direct from xml
	public _ReleaseResponseReason(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;

		parser.XMLAssertStartTag(xmlId);
		String name = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();

		// Names are matched exactly; for example, "UserDefined" gives 30.
		if      (name.Equals("Normal"))             value = Normal;
		else if (name.Equals("NotFinished"))        value = NotFinished ;
		else if (name.Equals("UserDefined"))        value = UserDefined;
		else throw new XmlPduException("_ReleaseResponseReason: illegal element " + name);

		parser.next();
	}


	public override void ToPdu(PduOutputStream pdu) {
	  // The tag comes before the value byte, and the PDU constructor expects it before reading the
	  // value.
	  pdu.WriteByte((byte)_ReleaseResponseReason_Tag);
	  pdu.WriteByte((byte)value);
	}


	// from pdu 
	public _ReleaseResponseReason(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;
		
		pdu.Expect(_ReleaseResponseReason_Tag);
		// Any byte is accepted here; unlisted values only fail in ToXml.
		value = pdu.ReadByte();
	}



	public override void ToXml(XmlStringBuffer xml) {
		StringBuilder enumerated = new StringBuilder();
		switch (value) {
			case Normal:            enumerated.Append("Normal");            break;
			case NotFinished:       enumerated.Append("NotFinished");       break;
			case UserDefined:       enumerated.Append("UserDefined");       break;
			default:               throw new XmlPduException("_ReleaseResponseReason: case range");
		}
		xml.emitTagAttrLine(xmlId,
							XMLIDs.XMLValue,
						    enumerated,
						    1);		
	}







}
}
