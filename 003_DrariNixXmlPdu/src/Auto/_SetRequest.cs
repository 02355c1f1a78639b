/*
 * Holds one of five set-request forms, tagged 1 to 5, and converts it between XML and binary PDU
 * form. The tag chosen from the XML start tag or from the first PDU byte is stored and written
 * back ahead of the value, so both readers and ToPdu must agree on the numbering. With xmlId equal
 * to XMLIgnore the alternative appears in XML without an enclosing element.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _SetRequest : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		/// <summary>
		/// Leaves tag at 0, which no branch here uses, and value null.
		/// </summary>
		public
		 _SetRequest()  {}  
		public
		 _SetRequest(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(XMLIDs.XMLSetRequestNormal)) {
				// Numbering starts at 1, not 0; a PDU whose first byte is 0 is rejected by
				// FromPdu.
				tag=1;
				value=new _SetRequestNormal(XMLIDs.XMLSetRequestNormal, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLSetRequestWithFirstDataBlock)) {
				tag=2;
				value=new _SetRequestWithFirstDataBlock(XMLIDs.XMLSetRequestWithFirstDataBlock, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLSetRequestWithDataBlock)) {
				tag=3;
				value=new _SetRequestWithDataBlock(XMLIDs.XMLSetRequestWithDataBlock, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLSetRequestNormalWithList)) {
				tag=4;
				value=new _SetRequestNormalWithList(XMLIDs.XMLSetRequestNormalWithList, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLSetRequestWithListAndWithFirstDatablock)) {
				tag=5;
				value=new _SetRequestWithListAndWithFirstDatablock(XMLIDs.XMLSetRequestWithListAndWithFirstDatablock, parser);
			}
			else 
				throw new XmlPduException ("_SetRequest: illegal choice");
			
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _SetRequest(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			// Tag byte first, then the chosen variant reads its own fields; for example a leading
			// 3 makes the rest parse as a data-block request, while 6 throws.
			tag = pdu.ReadByte();
			switch(tag) {
				case 1:
					value=new _SetRequestNormal(XMLIDs.XMLSetRequestNormal, pdu);
					break;
				case 2:
					value=new _SetRequestWithFirstDataBlock(XMLIDs.XMLSetRequestWithFirstDataBlock, pdu);
					break;
				case 3:
					value=new _SetRequestWithDataBlock(XMLIDs.XMLSetRequestWithDataBlock, pdu);
					break;
				case 4:
					value=new _SetRequestNormalWithList(XMLIDs.XMLSetRequestNormalWithList, pdu);
					break;
				case 5:
					value=new _SetRequestWithListAndWithFirstDatablock(XMLIDs.XMLSetRequestWithListAndWithFirstDatablock, pdu);
					break;
				default: 
				throw new XmlPduException ("_SetRequest (from pdu) : illegal tag " + tag );
			}
		}
		
		public
		override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte)tag);
			value.ToPdu(pdu);
		}

		public
		override void ToXml(XmlStringBuffer xml) {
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
