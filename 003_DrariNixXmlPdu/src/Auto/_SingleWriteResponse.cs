/*
 * Holds one of three write outcomes, success carried as a _NullData (tag 0), a data-access result
 * (tag 1) or a 16-bit block number (tag 2), converting it between XML and binary PDU form. The tag
 * leads the binary form and selects the reader for the bytes after it. XMLIgnore as xmlId drops
 * the wrapper element.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _SingleWriteResponse : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		public
		 _SingleWriteResponse()  {}  
		public
		 _SingleWriteResponse(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(XMLIDs.XMLSuccess)) {
				tag=0;
				// The Success element is read as a _NullData, so success in binary form is tag
				// byte 0 plus whatever _NullData writes.
				value=new _NullData(XMLIDs.XMLSuccess, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLDataAccessResult)) {
				tag=1;
				value=new _DataAccessResult(XMLIDs.XMLDataAccessResult, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLBlockNumber)) {
				tag=2;
				value=new _Unsigned16(XMLIDs.XMLBlockNumber, parser);
			}
			else 
				throw new XmlPduException ("_SingleWriteResponse: illegal choice");
			
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _SingleWriteResponse(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			// Only 0, 1 and 2 are accepted; any other byte throws.
			tag = pdu.ReadByte();
			switch(tag) {
				case 0:
					value=new _NullData(XMLIDs.XMLSuccess, pdu);
					break;
				case 1:
					value=new _DataAccessResult(XMLIDs.XMLDataAccessResult, pdu);
					break;
				case 2:
					value=new _Unsigned16(XMLIDs.XMLBlockNumber, pdu);
					break;
				default: 
				throw new XmlPduException ("_SingleWriteResponse (from pdu) : illegal tag " + tag );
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
