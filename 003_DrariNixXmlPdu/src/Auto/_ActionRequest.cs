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
	private int tag;
	private CosemPduBase value;

	public _ActionRequest() {

	}

    public _ActionRequest(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;

		if (xmlId != 222) {
			parser.xmlAssertStartTagAndNext(xmlId);
		}
		if (parser.isStartTag(143)) {
			tag = 1;
			value = new _ActionRequestNormal(143, parser);
		} else if (parser.isStartTag(142)) {
			tag = 2;
			value = new _ActionRequestForNextPBlock(142, parser);
		} else if (parser.isStartTag(145)) {
			tag = 3;
			value = new _ActionRequestWithList(145, parser);
		} else if (parser.isStartTag(144)) {
			tag = 4;
			value = new _ActionRequestWithFirstPBlock(144, parser);
		} else if (parser.isStartTag(146)) {
			tag = 5;
			value = new _ActionRequestWithListAndWithFirstPBlock(146, parser);
		} else if (parser.isStartTag(147)) {
			tag = 6;
			value = new _ActionRequestWithPBlock(147, parser);
		} else {
			throw new XmlPduException("_ActionRequest: illegal choice");
		}
		if (xmlId != 222) {
			parser.xmlAssertStopTagAndNext(xmlId);
		}
	}


    public _ActionRequest(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;

		FromPdu(pdu);
	}


	public void FromPdu(PduInputStream pdu) {
		tag = pdu.ReadByte();
		switch (tag) {
		case 1:
			value = new _ActionRequestNormal(143, pdu);
			break;
		case 2:
			value = new _ActionRequestForNextPBlock(142, pdu);
			break;
		case 3:
			value = new _ActionRequestWithList(145, pdu);
			break;
		case 4:
			value = new _ActionRequestWithFirstPBlock(144, pdu);
			break;
		case 5:
			value = new _ActionRequestWithListAndWithFirstPBlock(146, pdu);
			break;
		case 6:
			value = new _ActionRequestWithPBlock(147, pdu);
			break;
		default:
			throw new XmlPduException("_ActionRequest (from pdu) : illegal tag " + tag.ToString());
		}
	}


    public override void ToPdu(PduOutputStream pdu) {
		pdu.WriteByte((byte)tag);
		value.ToPdu(pdu);
	}

	
   public override void ToXml(XmlStringBuffer xml) {
		if (xmlId != 222) {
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
