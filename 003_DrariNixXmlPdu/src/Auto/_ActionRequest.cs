/*
 * Represents a CHOICE between six action-request variants and converts it both ways between XML
 * and a binary PDU. The XML constructor picks the variant from the start tag that comes next. The
 * binary path picks it from a leading tag byte from 1 to 6. Both store that number in tag and the
 * built variant in value. ToPdu writes tag and then hands off to value, so the numbering in
 * FromPdu and in the XML constructor must match. An xmlId of XMLIgnore means no wrapping element
 * is read or written.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
////////////////////////////////////////////////////////////////////////////////////////////////
//
// CHOICE 
//
////////////////////////////////////////////////////////////////////////////////////////////////


    //ActionRequest ::= CHOICE {   
    //    actionRequestNormal                ActionRequestNormal,
    //    actionRequestNextPBlock            ActionRequestNextPBlock,
    //    actionRequestWithList              ActionRequestWithList,
    //    actionRequestWithFirstPBlock       ActionRequestWithFirstPBlock,
    //    actionRequestWithListAndFirstPBlock     ActionRequestWithListAndFirstPBlock,
    //    actionRequestWithPBlock            ActionRequestWithPBlock
    //    }


public class _ActionRequest : CosemPduBase {
	/// <summary>
	/// Variant number from 1 to 6, written by ToPdu as the leading byte, so it must agree with the
	/// case numbers in FromPdu.
	/// </summary>
	private int tag;
	private CosemPduBase value;

	/// <summary>
	/// Leaves tag at 0 and value null, so value must be set, for example by FromPdu, before ToPdu
	/// or ToXml is called.
	/// </summary>
	public _ActionRequest() {

	}

    public _ActionRequest(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;

		// With XMLIgnore the variant element sits directly inside the parent with no wrapper, so
		// neither the start tag nor the stop tag is checked.
		if (xmlId != XMLIDs.XMLIgnore) {
			parser.xmlAssertStartTagAndNext(xmlId);
		}
		// Only the current start tag is tested here; the chosen variant's constructor consumes its
		// own element.
		if (parser.isStartTag(XMLIDs.XMLActionRequestNormal)) {
			tag = 1;
			value = new _ActionRequestNormal(XMLIDs.XMLActionRequestNormal, parser);
		} else if (parser.isStartTag(XMLIDs.XMLActionRequestForNextPBlock)) {
			tag = 2;
			value = new _ActionRequestForNextPBlock(XMLIDs.XMLActionRequestForNextPBlock, parser);
		} else if (parser.isStartTag(XMLIDs.XMLActionRequestWithList)) {
			tag = 3;
			value = new _ActionRequestWithList(XMLIDs.XMLActionRequestWithList, parser);
		} else if (parser.isStartTag(XMLIDs.XMLActionRequestWithFirstPBlock)) {
			tag = 4;
			value = new _ActionRequestWithFirstPBlock(XMLIDs.XMLActionRequestWithFirstPBlock, parser);
		} else if (parser.isStartTag(XMLIDs.XMLActionRequestWithListAndFirstPBlock)) {
			tag = 5;
			value = new _ActionRequestWithListAndWithFirstPBlock(XMLIDs.XMLActionRequestWithListAndFirstPBlock, parser);
		} else if (parser.isStartTag(XMLIDs.XMLActionRequestWithPBlock)) {
			tag = 6;
			value = new _ActionRequestWithPBlock(XMLIDs.XMLActionRequestWithPBlock, parser);
		} else {
			// Any other element at this position ends parsing with an exception.
			throw new XmlPduException("_ActionRequest: illegal choice");
		}
		if (xmlId != XMLIDs.XMLIgnore) {
			parser.xmlAssertStopTagAndNext(xmlId);
		}
	}


    public _ActionRequest(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;

		FromPdu(pdu);
	}


	public void FromPdu(PduInputStream pdu) {
		// A byte outside 1 to 6, for example 7, reaches the default case and is reported with its
		// value.
		tag = pdu.ReadByte();
		switch (tag) {
		case 1:
			value = new _ActionRequestNormal(XMLIDs.XMLActionRequestNormal, pdu);
			break;
		case 2:
			value = new _ActionRequestForNextPBlock(XMLIDs.XMLActionRequestForNextPBlock, pdu);
			break;
		case 3:
			value = new _ActionRequestWithList(XMLIDs.XMLActionRequestWithList, pdu);
			break;
		case 4:
			value = new _ActionRequestWithFirstPBlock(XMLIDs.XMLActionRequestWithFirstPBlock, pdu);
			break;
		case 5:
			value = new _ActionRequestWithListAndWithFirstPBlock(XMLIDs.XMLActionRequestWithListAndFirstPBlock, pdu);
			break;
		case 6:
			value = new _ActionRequestWithPBlock(XMLIDs.XMLActionRequestWithPBlock, pdu);
			break;
		default:
			throw new XmlPduException("_ActionRequest (from pdu) : illegal tag " + tag.ToString());
		}
	}


    public override void ToPdu(PduOutputStream pdu) {
		pdu.WriteByte((byte)tag);
		value.ToPdu(pdu);
	}

	
   /// <summary>
   /// Unlike ToPdu, no tag number is emitted, because the variant's own element name identifies the
   /// choice in XML.
   /// </summary>
   public override void ToXml(XmlStringBuffer xml) {
		if (xmlId != XMLIDs.XMLIgnore) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			value.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		} else {
			value.ToXml(xml);
		}
	}
}
}
#pragma warning restore 1591
