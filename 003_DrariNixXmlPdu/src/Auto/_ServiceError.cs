/*
 * Holds one of ten error alternatives, each tied to a tag byte from 0 to 10 with 8 unused, and
 * converts it between XML and binary PDU form. The XML constructor chooses by the next start tag,
 * FromPdu by the leading byte, and ToPdu writes the stored tag back before the value. When xmlId
 * is XMLIgnore the choice is read and written without a wrapper element.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ServiceError : CosemPduBase {
		private int tag;
		private CosemPduBase value;

		/// <summary>
		/// The parameterless constructor leaves tag at 0 and value null.
		/// </summary>
		public
		 _ServiceError()  {}  
		public
		 _ServiceError(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			// Branches are tried in order; the first matching start tag wins, and a tag matching
			// none of the ten throws before the closing tag is checked.
			if (parser.isStartTag(XMLIDs.XMLApplicationReference)) {
				tag=0;
				value=new _ApplicationReference(XMLIDs.XMLApplicationReference, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLHardwareResource)) {
				tag=1;
				value=new _HardwareResource(XMLIDs.XMLHardwareResource, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLVdeStateError)) {
				tag=2;
				value=new _VdeStateError(XMLIDs.XMLVdeStateError, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLService)) {
				tag=3;
				value=new _Service(XMLIDs.XMLService, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLDefinition)) {
				tag=4;
				value=new _Definition(XMLIDs.XMLDefinition, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLAccess)) {
				tag=5;
				value=new _Access(XMLIDs.XMLAccess, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLInitiate)) {
				tag=6;
				value=new _Initiate(XMLIDs.XMLInitiate, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLLoadDataSet)) {
				tag=7;
				value=new _LoadDataSet(XMLIDs.XMLLoadDataSet, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLTask)) {
				// The numbering skips 8, so the Task alternative is written as 9.
				tag=9;
				value=new _Task(XMLIDs.XMLTask, parser);
			}
			else 
			if (parser.isStartTag(XMLIDs.XMLOtherError)) {
				tag=10;
				value=new _OtherError(XMLIDs.XMLOtherError, parser);
			}
			else 
				throw new XmlPduException ("_ServiceError: illegal choice");
			
			if ( xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public
		 _ServiceError(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}
		
		public
		void FromPdu(PduInputStream pdu) { 
			// The first byte is the tag; 8, or any value above 10, reaches the default branch and
			// throws. This switch must stay in step with the XML branches, or a value read one way
			// could not be written back the other way.
			tag = pdu.ReadByte();
			switch(tag) {
				case 0:
					value=new _ApplicationReference(XMLIDs.XMLApplicationReference, pdu);
					break;
				case 1:
					value=new _HardwareResource(XMLIDs.XMLHardwareResource, pdu);
					break;
				case 2:
					value=new _VdeStateError(XMLIDs.XMLVdeStateError, pdu);
					break;
				case 3:
					value=new _Service(XMLIDs.XMLService, pdu);
					break;
				case 4:
					value=new _Definition(XMLIDs.XMLDefinition, pdu);
					break;
				case 5:
					value=new _Access(XMLIDs.XMLAccess, pdu);
					break;
				case 6:
					value=new _Initiate(XMLIDs.XMLInitiate, pdu);
					break;
				case 7:
					value=new _LoadDataSet(XMLIDs.XMLLoadDataSet, pdu);
					break;
				case 9:
					value=new _Task(XMLIDs.XMLTask, pdu);
					break;
				case 10:
					value=new _OtherError(XMLIDs.XMLOtherError, pdu);
					break;
				default: 
				throw new XmlPduException ("_ServiceError (from pdu) : illegal tag " + tag );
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
