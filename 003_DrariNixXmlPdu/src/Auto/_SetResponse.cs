/*
 * Holds one of five set-response variants and converts it between XML and PDU. The XML constructor
 * picks the variant from the next start tag, and the PDU reader picks it from a leading tag byte.
 * Both store that byte in tag and the parsed variant in value, and ToPdu writes the tag byte
 * before the variant. When xmlId is XMLIgnore the choice has no wrapping element of its own in
 * XML, so parsing and ToXml skip the outer tags and handle the variant directly.
 */
using DrariNix.XmlPdu.Infra;
namespace DrariNix.XmlPdu.Auto {
	//
	//============================== _SetResponse ========
	// 
	public class _SetResponse : CosemPduBase
	{
	//
	//-------- member
	// 
			private int tag;
			private CosemPduBase value;
						
		
		/// <summary>
		/// Leaves tag and value unset; FromPdu is public, so it can fill them afterwards.
		/// </summary>
		public _SetResponse() {
		}
		
		public _SetResponse(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			
			// Start tag //
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}  
			
			// Members //
			if (parser.isStartTag(XMLIDs.XMLSetResponseNormal)) {
				// tag stores the PDU tag constant, not the XML id, so a response parsed from XML
				// can be written out directly by ToPdu.
				tag = XMLIDs.SetResponseNormalTag;
				value = new _SetResponseNormal(XMLIDs.XMLSetResponseNormal, parser);
			} else if (parser.isStartTag(XMLIDs.XMLSetResponseForDataBlock)) {
				tag = XMLIDs.SetResponseForDataBlockTag;
				value = new _SetResponseForDataBlock(XMLIDs.XMLSetResponseForDataBlock, parser);
			} else if (parser.isStartTag(XMLIDs.XMLSetResponseForLastDataBlock)) {
				tag = XMLIDs.SetResponseForLastDataBlockTag;
				value = new _SetResponseForLastDataBlock(XMLIDs.XMLSetResponseForLastDataBlock, parser);
			} else if (parser.isStartTag(XMLIDs.XMLSetResponseForLastDataBlockWithList)) {
				tag = XMLIDs.SetResponseForLastDataBlockWithListTag;
				value = new _SetResponseForLastDataBlockWithList(XMLIDs.XMLSetResponseForLastDataBlockWithList, parser);
			} else if (parser.isStartTag(XMLIDs.XMLSetResponseWithList)) {
				tag = XMLIDs.SetResponseWithListTag;
				value = new _SetResponseWithList(XMLIDs.XMLSetResponseWithList, parser);
			} else {
				// Any element other than the five variants ends parsing here, before the outer
				// stop tag is checked.
				throw new XmlPduException("_SetResponse: illegal choice");
			}								

			// Stop tag //
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}  
		}					
		
		
		public _SetResponse(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public void FromPdu(PduInputStream pdu) {
			tag = pdu.ReadByte();
			switch (tag) {
				case XMLIDs.SetResponseNormalTag:
					value = new _SetResponseNormal(XMLIDs.XMLSetResponseNormal, pdu);
					break;
				case XMLIDs.SetResponseForDataBlockTag:
					value = new _SetResponseForDataBlock(XMLIDs.XMLSetResponseForDataBlock, pdu);
					break;
				case XMLIDs.SetResponseForLastDataBlockTag:
					value = new _SetResponseForLastDataBlock(XMLIDs.XMLSetResponseForLastDataBlock, pdu);
					break;
				case XMLIDs.SetResponseForLastDataBlockWithListTag:
					value = new _SetResponseForLastDataBlockWithList(XMLIDs.XMLSetResponseForLastDataBlockWithList, pdu);
					break;
				case XMLIDs.SetResponseWithListTag:
					value = new _SetResponseWithList(XMLIDs.XMLSetResponseWithList, pdu);
					break;
				default:
			         // An unknown tag byte throws with its numeric value in the message; by this
			         // point the byte has already been consumed from the stream.
			         throw new XmlPduException("_SetResponse (from pdu) : illegal tag " + tag.ToString());
			}		
		}
	
	//-----------------------------------------------------------
	//   ToPdu
	//-----------------------------------------------------------
	
		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) tag);
			value.ToPdu(pdu);
		}
		
	//-----------------------------------------------------------
	//   ToXml
	//-----------------------------------------------------------
		
		public override void ToXml(XmlStringBuffer xml) {
			if (xmlId != XMLIDs.XMLIgnore) {
	         xml.xmlOpenTagLn(xmlId);
				xml.incIndent();
				value.ToXml(xml);
				xml.decIndent();
				xml.xmlCloseTagLn(xmlId); 
			}
			else {
				value.ToXml(xml);   
			}
		}		
	}
}
