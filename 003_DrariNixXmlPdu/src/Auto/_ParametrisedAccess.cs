#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
//ParametrisedAccess ::= SEQUENCE {
//	-- this is only needed for the GET, SET and ACTION-Request
//	variable-name   OBJECT-NAME, -- base name of the object
//	selector       Unsigned8,
//	parameter      Data  -- CHOICE which depends on base-name,
//	                    -- class and selector
//}

public class _ParametrisedAccess : CosemPduBase {
	public _ObjectName VariableName;
	public _Unsigned8 Selector;
	public _Data Parameter;

  /// <summary>
  /// Fields are read in sequence order, so the XML children must appear as variable name, selector,
  /// then parameter, or the nested start-tag asserts fail.
  /// </summary>
  public _ParametrisedAccess(int xmlId, XMLParser parser) {
	this.xmlId = xmlId;
	parser.xmlAssertStartTagAndNext(xmlId);
	VariableName = new _ObjectName(XMLIDs.XMLVariableName, parser);
	Selector = new _Unsigned8(XMLIDs.XMLSelector, parser);
	Parameter = new _Data(XMLIDs.XMLParameter, parser);
	parser.xmlAssertStopTagAndNext(xmlId);
  }


  /// <summary>
  /// No tag or length of its own is written; the three fields go back to back, in the same order
  /// the PDU constructor reads them.
  /// </summary>
  public override void ToPdu(PduOutputStream pdu) {
	VariableName.ToPdu(pdu);
	Selector.ToPdu(pdu);
	Parameter.ToPdu(pdu);
  }


  public _ParametrisedAccess(int xmlId, PduInputStream pdu) {
	this.xmlId = xmlId;
	VariableName = new _ObjectName(XMLIDs.XMLVariableName, pdu);
	Selector = new _Unsigned8(XMLIDs.XMLSelector, pdu);
	Parameter = new _Data(XMLIDs.XMLParameter, pdu);
  }


  public override void ToXml(XmlStringBuffer xml) {
	xml.xmlOpenTagLn(xmlId);
	xml.incIndent();
	  VariableName.ToXml(xml);
	  Selector.ToXml(xml);
	  Parameter.ToXml(xml);
	xml.decIndent();
	xml.xmlCloseTagLn(xmlId);
  }
}
}
#pragma warning restore 1591
