using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {
	public class _VariableAccessSpecification : CosemPduBase {
		
	private int tag;
	private CosemPduBase value;

// (XmlChoice)

	public _VariableAccessSpecification() {
	}	

// from XML
	public _VariableAccessSpecification(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;

		if (xmlId != XMLIDs.XMLIgnore)
			parser.xmlAssertStartTagAndNext(xmlId);

		if   (parser.isStartTag(_ObjectName_XMLId)) {
			tag = _ObjectName_Tag;
			value = new _ObjectName(_ObjectName_XMLId, parser);
		}
	   	else if (parser.isStartTag(_ParametrisedAccess_XMLId)) {
			tag = _ParametrisedAccess_Tag;
			value = new _ParametrisedAccess(_ParametrisedAccess_XMLId, parser);
		}
        else if (parser.isStartTag(_BlockNumberAccess_XMLId)) {
			tag = _BlockNumberAccess_Tag;
			value = new _BlockNumberAccess(_BlockNumberAccess_XMLId, parser);
		}
		else if (parser.isStartTag(_ReadDataBlockAccess_XMLId)) {
			tag = _ReadDataBlockAccess_Tag;
			value = new _ReadDataBlockAccess(_ReadDataBlockAccess_XMLId, parser);
		}
		else if (parser.isStartTag(_WriteDataBlockAccess_XMLId)) {
			tag = _WriteDataBlockAccess_Tag;
			value = new _WriteDataBlockAccess(_WriteDataBlockAccess_XMLId, parser);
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


	public void FromPdu(PduInputStream pdu) {
		 tag = pdu.ReadByte();

		switch (tag) {
		case _ObjectName_Tag:
			value = new _ObjectName(_ObjectName_XMLId, pdu);
			break;
		
		case _ParametrisedAccess_Tag:
			value = new _ParametrisedAccess(_ParametrisedAccess_XMLId, pdu);
			break;
		
		case _BlockNumberAccess_Tag:
			value = new _BlockNumberAccess(_BlockNumberAccess_XMLId, pdu);
			break;
		
		case _ReadDataBlockAccess_Tag:
			value = new _ReadDataBlockAccess(_ReadDataBlockAccess_XMLId, pdu);
			break;
		
		case _WriteDataBlockAccess_Tag:
			value = new _WriteDataBlockAccess(_WriteDataBlockAccess_XMLId, pdu);
			break;
		
		default: 
			throw new XmlPduException("_VariableAccessSpecification (from pdu) : illegal tag " +
				   tag.ToString());
		}
	}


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
