/*
 * Holds one of five access-specification alternatives and records which one by its tag byte. From
 * XML, the alternative is chosen by the next child start tag; from a PDU, it is chosen by the
 * leading tag byte, and ToPdu writes that tag before the chosen value. When xmlId is XMLIgnore,
 * the choice has no wrapping element of its own, so parsing and writing skip the outer tags.
 */
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {
	public class _VariableAccessSpecification : CosemPduBase {
		
	/// <summary>
	/// Tag byte of the chosen alternative; it is set together with value so that ToPdu emits the
	/// matching selector.
	/// </summary>
	private int tag;
	private CosemPduBase value;

// (XmlChoice)

	public _VariableAccessSpecification() {
	}	

// from XML
	public _VariableAccessSpecification(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;

		// XMLIgnore marks a choice used without its own element, as happens to elements written
		// with SaveToXml(xml, 1).
		if (xmlId != XMLIDs.XMLIgnore)
			parser.xmlAssertStartTagAndNext(xmlId);

		// Each branch checks for a start tag without consuming it, so the chosen alternative's
		// constructor sees its own opening tag.
		if   (parser.isStartTag(XMLIDs.XMLVariableName)) {
			tag = _ObjectName_Tag;
			value = new _ObjectName(XMLIDs.XMLVariableName, parser);
		}
	   	else if (parser.isStartTag(XMLIDs.XMLParameterisedAccess)) {
			tag = _ParametrisedAccess_Tag;
			value = new _ParametrisedAccess(XMLIDs.XMLParameterisedAccess, parser);
		}
        else if (parser.isStartTag(XMLIDs.XMLBlockNumberAccess)) {
			tag = _BlockNumberAccess_Tag;
			value = new _BlockNumberAccess(XMLIDs.XMLBlockNumberAccess, parser);
		}
		else if (parser.isStartTag(XMLIDs.XMLReadDataBlockAccess)) {
			tag = _ReadDataBlockAccess_Tag;
			value = new _ReadDataBlockAccess(XMLIDs.XMLReadDataBlockAccess, parser);
		}
		else if (parser.isStartTag(XMLIDs.XMLWriteDataBlockAccess)) {
			tag = _WriteDataBlockAccess_Tag;
			value = new _WriteDataBlockAccess(XMLIDs.XMLWriteDataBlockAccess, parser);
		}

		else throw new XmlPduException("_VariableAccessSpecification: illegal choice");

		if (xmlId != XMLIDs.XMLIgnore)
			parser.xmlAssertStopTagAndNext(xmlId);
	}



//  pdu
	public _VariableAccessSpecification(int xmlId, PduInputStream pdu) {

		this.xmlId = xmlId;
		FromPdu(pdu);
	}


	/// <summary>
	/// Reads the selector byte and builds the matching alternative; any other tag value throws.
	/// </summary>
	public void FromPdu(PduInputStream pdu) {
		 tag = pdu.ReadByte();

		switch (tag) {
		case _ObjectName_Tag:
			value = new _ObjectName(XMLIDs.XMLVariableName, pdu);
			break;
		
		case _ParametrisedAccess_Tag:
			value = new _ParametrisedAccess(XMLIDs.XMLParameterisedAccess, pdu);
			break;
		
		case _BlockNumberAccess_Tag:
			value = new _BlockNumberAccess(XMLIDs.XMLBlockNumberAccess, pdu);
			break;
		
		case _ReadDataBlockAccess_Tag:
			value = new _ReadDataBlockAccess(XMLIDs.XMLReadDataBlockAccess, pdu);
			break;
		
		case _WriteDataBlockAccess_Tag:
			value = new _WriteDataBlockAccess(XMLIDs.XMLWriteDataBlockAccess, pdu);
			break;
		
		default: 
			throw new XmlPduException("_VariableAccessSpecification (from pdu) : illegal tag " +
				   tag.ToString());
		}
	}


  	/// <summary>
  	/// The empty constructor leaves value null, so a filling constructor or FromPdu must run before
  	/// ToPdu or ToXml.
  	/// </summary>
  	public override void ToPdu(PduOutputStream pdu) {
	  pdu.WriteByte((byte)tag);
	  value.ToPdu(pdu);
	}




	public override void ToXml(XmlStringBuffer xml) {
		if (xmlId != XMLIDs.XMLIgnore) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
		    value.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		} else 
		    value.ToXml(xml);
	}


}
}
