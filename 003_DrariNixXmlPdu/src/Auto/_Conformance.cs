/*
 * Converts a conformance bit set between XML, where each set bit is a child element naming it, and
 * a BER bit string carried in the PDU after the tag bytes 0x5F 0x1F. Parsing XML collects the
 * named bits into a bool array and then turns it into a string of '0' and '1' characters, indexed
 * by bit position and stored in the inherited Value. The base class encodes and decodes that
 * string in the PDU. Writing XML walks Value from the highest index down and emits one child for
 * each '1'. NameToVal and ValToName translate between bit names and the _Conformance_ index
 * constants.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto  {
	public class _Conformance : BERBitStr {

		/// <summary>
		/// Element id used for each bit child; it is matched when parsing and emitted when writing.
		/// </summary>
		private int bitXMLId;

	//direct from xml
		public _Conformance(int xmlId, XMLParser parser) {

			this.xmlId = xmlId;
			bitXMLId = XMLIDs.XMLConformanceBit;

			StringBuilder builder;
			int xmlIndex;
			int bitIndex;
			int stop;
			
			// conformance_size sets both the bool array length and the length of the resulting
			// Value string.
			bool[] conformanceBits = new bool[conformance_size];
			// The enclosing element is not checked against xmlId; its own id is saved instead so
			// the matching closing tag can be asserted after the children.
			stop = parser.tag();
			parser.next();

			// Each child must be a conformance bit element; any other start tag is passed to
			// unexpectedKeyword.
			while (parser.token == XMLParser.xtStartTag) {

				xmlIndex = parser.tag();

				if (xmlIndex == bitXMLId) {
					
				    builder 	= parser.xmlGetAttributeValue(XMLIDs.XMLName);
				    bitIndex 	= NameToVal(builder.ToString());
				    // A name listed twice just sets the same bit again.
				    conformanceBits[bitIndex] = true;
					
					parser.next();
					continue;
				}
				XMLParser.unexpectedKeyword(xmlIndex);
			}

			parser.xmlAssertStopTagAndNext(stop);			
		   
		   builder = new StringBuilder();

			// For example, if Read and Get are named, the characters at their index positions
			// become '1' and all the others '0'.
			for ( bitIndex=0; bitIndex<conformance_size; ++bitIndex)
				 if (conformanceBits[bitIndex]) 
				 	builder.Append("1");
				 else
				 	builder.Append("0");

			Value = builder.ToString();
		}


		public override void ToPdu(PduOutputStream pdu)  {
			// Writes the two-byte tag; the PDU constructor accepts input with or without the
			// second byte.
			pdu.WriteByte(0x5F);
			pdu.WriteByte(0x1F);
			base.ToPdu(pdu);
		}



	//  from pdu 
		public _Conformance(int xmlId, PduInputStream pdu) {

			this.xmlId = xmlId;
			bitXMLId = XMLIDs.XMLConformanceBit;

			pdu.Expect(0x5F);
			// The 0x1F byte is consumed only if it is present, so a bit string that follows 0x5F
			// directly also parses.
			if (pdu.Inspect() == 0x1F)
				pdu.ReadByte();
			FromPdu(pdu);
		}


	// To xml

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			// Iterating downward lists bits from the highest index first, and Value must hold at
			// least conformance_size characters for this indexing to work.
			for (int i=conformance_size-1; i>=0; --i) {
				if (Value[i] == '1') {
					 xml.emitTagAttrLine(bitXMLId,
								XMLIDs.XMLName,
								new StringBuilder(ValToName(i)),
								1);
				}
			}
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}




		
		/// <summary>
		/// A '1' at an index with no matching constant throws here, which stops XML output.
		/// </summary>
		private string ValToName(int n) {
			string name;
			if      ( n == _Conformance_Reserved0 ) name = "Reserved0";
			else if ( n == _Conformance_Reserved1 ) name = "Reserved1";
			else if ( n == _Conformance_Reserved2 ) name = "Reserved2";
			else if ( n == _Conformance_Read ) name = "Read";
			else if ( n == _Conformance_Write ) name = "Write";
			else if ( n == _Conformance_UnconfirmedWrite ) name = "UnconfirmedWrite";
			else if ( n == _Conformance_Reserved5 ) name = "Reserved5";
			else if ( n == _Conformance_Reserved6 ) name = "Reserved6";
			else if ( n == _Conformance_Attribute0SupportedWithSet ) name = "Attribute0SupportedWithSet";
			else if ( n == _Conformance_PriorityMgmtSupported ) name = "PriorityMgmtSupported";
			else if ( n == _Conformance_Attribute0SupportedWithGet ) name = "Attribute0SupportedWithGet";
			else if ( n == _Conformance_Attribute0Supported ) name = "Attribute0Supported";
			else if ( n == _Conformance_BlockTransferWithGetOrRead ) name = "BlockTransferWithGetOrRead";
			else if ( n == _Conformance_BlockTransferWithGet ) name = "BlockTransferWithGet";
			else if ( n == _Conformance_BlockTransferWithSetOrWrite ) name = "BlockTransferWithSetOrWrite";
			else if ( n == _Conformance_BlockTransferWithSet ) name = "BlockTransferWithSet";
			else if ( n == _Conformance_BlockTransferWithAction ) name = "BlockTransferWithAction";
			else if ( n == _Conformance_MultipleReferences ) name = "MultipleReferences";
			else if ( n == _Conformance_InformationReport ) name = "InformationReport";
			else if ( n == _Conformance_Reserved16 ) name = "Reserved16";
			else if ( n == _Conformance_Reserved17 ) name = "Reserved17";
			else if ( n == _Conformance_ParametrizedAccess ) name = "ParametrizedAccess";
			else if ( n == _Conformance_Get ) name = "Get";
			else if ( n == _Conformance_Set ) name = "Set";
			else if ( n == _Conformance_SelectiveAccess ) name = "SelectiveAccess";
			else if ( n == _Conformance_EventNotification ) name = "EventNotification";
			else if ( n == _Conformance_Action ) name = "Action";
			else throw new XmlPduException("_Conformance:ValToName, illegal value " + n.ToString());
			return name;
		}

		/// <summary>
		/// Matching is exact and case-sensitive; an unknown name throws.
		/// </summary>
		private int NameToVal(string s) {
			int n;
			if      ( s.Equals("Reserved0")) n = _Conformance_Reserved0;
			else if ( s.Equals("Reserved1")) n = _Conformance_Reserved1;
			else if ( s.Equals("Reserved2")) n = _Conformance_Reserved2;
			else if ( s.Equals("Read")) n = _Conformance_Read;
			else if ( s.Equals("Write")) n = _Conformance_Write;
			else if ( s.Equals("UnconfirmedWrite")) n = _Conformance_UnconfirmedWrite;
			else if ( s.Equals("Reserved5")) n = _Conformance_Reserved5;
			else if ( s.Equals("Reserved6")) n = _Conformance_Reserved6;
			else if ( s.Equals("Attribute0SupportedWithSet")) n = _Conformance_Attribute0SupportedWithSet;
			else if ( s.Equals("PriorityMgmtSupported")) n = _Conformance_PriorityMgmtSupported;
			else if ( s.Equals("Attribute0SupportedWithGet")) n = _Conformance_Attribute0SupportedWithGet;
			else if ( s.Equals("Attribute0Supported")) n = _Conformance_Attribute0Supported;
			else if ( s.Equals("BlockTransferWithGetOrRead")) n = _Conformance_BlockTransferWithGetOrRead;
			else if ( s.Equals("BlockTransferWithGet")) n = _Conformance_BlockTransferWithGet;
			else if ( s.Equals("BlockTransferWithSetOrWrite")) n = _Conformance_BlockTransferWithSetOrWrite;
			else if ( s.Equals("BlockTransferWithSet")) n = _Conformance_BlockTransferWithSet;
			else if ( s.Equals("BlockTransferWithAction")) n = _Conformance_BlockTransferWithAction;
			else if ( s.Equals("MultipleReferences")) n = _Conformance_MultipleReferences;
			else if ( s.Equals("InformationReport")) n = _Conformance_InformationReport;
			else if ( s.Equals("Reserved16")) n = _Conformance_Reserved16;
			else if ( s.Equals("Reserved17")) n = _Conformance_Reserved17;
			else if ( s.Equals("ParametrizedAccess")) n = _Conformance_ParametrizedAccess;
			else if ( s.Equals("Get")) n = _Conformance_Get;
			else if ( s.Equals("Set")) n = _Conformance_Set;
			else if ( s.Equals("SelectiveAccess")) n = _Conformance_SelectiveAccess;
			else if ( s.Equals("EventNotification")) n = _Conformance_EventNotification;
			else if ( s.Equals("Action")) n = _Conformance_Action;
			else throw new XmlPduException("_Conformance:NameToVal, no such name " + s);
			return n;
		}
		




	}
}
