/*
 * Converts COSEM PDU structures between an XML form, read through XMLParser and written to
 * XmlStringBuffer, and a binary form, read from PduInputStream and written to PduOutputStream.
 * Most types have one constructor that reads XML and one that reads bytes, plus ToPdu and ToXml,
 * and all four handle the fields in the same order so the two forms can be converted both ways. An
 * optional field is marked in XML by whether its start tag is there, and in binary by a presence
 * byte written in front of it. A choice type writes a one-byte tag before the alternative it
 * holds. The release response writes length bytes as placeholders and patches them once its
 * contents are written.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto {
// Structures
//

/// <summary> Structure XmlPdu.UnconfirmedWriteRequest</summary>
public class _UnconfirmedWriteRequest : CosemPduBase {

	public _ListOfVariableAccessSpecifications ListOfVariableAccessSpecification;
	public _ListOfData ListOfData;


	/// <summary>
	/// The parser must stand on this element's start tag. The children must follow in the order
	/// below, and the parser is left just past the stop tag.
	/// </summary>
	public _UnconfirmedWriteRequest (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		ListOfVariableAccessSpecification = new _ListOfVariableAccessSpecifications (XMLIDs.XMLListOfVariableAccessSpecification, parser);
		ListOfData = new _ListOfData (XMLIDs.XMLListOfData, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	/// <summary>
	/// No tag or length of its own is written, only the two children back to back. The order must
	/// match the byte-stream constructor below, or a round trip would split the bytes wrongly.
	/// </summary>
	public override void ToPdu (PduOutputStream pdu)
	{
		ListOfVariableAccessSpecification.ToPdu (pdu);
		ListOfData.ToPdu (pdu);
	}


	public _UnconfirmedWriteRequest (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		ListOfVariableAccessSpecification = new _ListOfVariableAccessSpecifications (XMLIDs.XMLListOfVariableAccessSpecification, pdu);
		ListOfData = new _ListOfData (XMLIDs.XMLListOfData, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    ListOfVariableAccessSpecification.ToXml (xml);
	    ListOfData.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}

/// <summary> Structure XmlPdu.SetRequestWithFirstDataBlock</summary>
public class _SetRequestWithFirstDataBlock : CosemPduBase {

	public _InvokeIdAndPriority InvokeIdAndPriority;
	public _AttributeDescriptor AttributeDescriptor;
	public _SelectiveAccessDescriptor AccessSelection;
	public _DataBlock_SA DataBlock;


	public _SetRequestWithFirstDataBlock (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, parser);
		AttributeDescriptor = new _AttributeDescriptor (XMLIDs.XMLAttributeDescriptor, parser);
		// AccessSelection is optional. It is read only when the next start tag is AccessSelection,
		// and otherwise stays null.
		if (parser.isStartTag (XMLIDs.XMLAccessSelection)) {
            		AccessSelection = new _SelectiveAccessDescriptor (XMLIDs.XMLAccessSelection, parser);
		}
		DataBlock = new _DataBlock_SA (XMLIDs.XMLDataBlock, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		InvokeIdAndPriority.ToPdu (pdu);
		AttributeDescriptor.ToPdu (pdu);
		// Presence byte: 1 followed by the descriptor, or a lone 0. For example, with no selection
		// a single 0x00 sits between the attribute descriptor bytes and the data block.
		if (AccessSelection != null) {
		    pdu.WriteByte (1);
		    AccessSelection.ToPdu (pdu);
		} else {
		    pdu.WriteByte (0);
		}
		DataBlock.ToPdu (pdu);
	}


	public _SetRequestWithFirstDataBlock (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, pdu);
		AttributeDescriptor = new _AttributeDescriptor (XMLIDs.XMLAttributeDescriptor, pdu);
		// Any nonzero byte counts as present, while ToPdu itself only ever writes 1.
		if (pdu.ReadByte () != 0) {
		    AccessSelection = new _SelectiveAccessDescriptor (XMLIDs.XMLAccessSelection, pdu);
		}
		DataBlock = new _DataBlock_SA (XMLIDs.XMLDataBlock, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    InvokeIdAndPriority.ToXml (xml);
	    AttributeDescriptor.ToXml (xml);
		// A null selection is simply left out of the XML, so parsing that XML again leaves it
		// null.
		if (AccessSelection != null) {    
	    	AccessSelection.ToXml (xml);
		}
	    DataBlock.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}

/// <summary> Structure XmlPdu.SetRequestNormal</summary>
public class _SetRequestNormal : CosemPduBase {

	public _InvokeIdAndPriority InvokeIdAndPriority;
	public _AttributeDescriptor AttributeDescriptor;
	public _SelectiveAccessDescriptor AccessSelection;
	public _Data Value;


	public _SetRequestNormal (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, parser);
		AttributeDescriptor = new _AttributeDescriptor (XMLIDs.XMLAttributeDescriptor, parser);
		// Same optional-field handling as the first-data-block request: the descriptor is read
		// only if its start tag comes next.
		if (parser.isStartTag (XMLIDs.XMLAccessSelection)) {
		    AccessSelection = new _SelectiveAccessDescriptor (XMLIDs.XMLAccessSelection, parser);
		}
		Value = new _Data (XMLIDs.XMLValue, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		InvokeIdAndPriority.ToPdu (pdu);
		AttributeDescriptor.ToPdu (pdu);
		// Presence byte 1 or 0 before the optional descriptor. The byte-stream constructor reads
		// this byte back.
		if (AccessSelection != null) {
		    pdu.WriteByte (1);
		    AccessSelection.ToPdu (pdu);
		} else {
		    pdu.WriteByte (0);
		}
		Value.ToPdu (pdu);
	}


	public _SetRequestNormal (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;

		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, pdu);
		AttributeDescriptor = new _AttributeDescriptor (XMLIDs.XMLAttributeDescriptor, pdu);
		// Any nonzero presence byte makes the descriptor be read.
		if (pdu.ReadByte () != 0) { 
		    AccessSelection = new _SelectiveAccessDescriptor (XMLIDs.XMLAccessSelection, pdu);
		}
		Value = new _Data (XMLIDs.XMLValue, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    	    
	    InvokeIdAndPriority.ToXml (xml);
	    AttributeDescriptor.ToXml (xml);
	    	if (AccessSelection != null) {
	    		AccessSelection.ToXml (xml);
	    	}
	    Value.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}


// Value sets
//

/// <summary> Valueset XmlPdu.LoadDataSet</summary>
public class _LoadDataSet : CosemPduBase {
	/// <summary>
	/// Codes 0 to 7, each written as a single byte on the wire.
	/// </summary>
	public const int Other = 0;
	public const int PrimitiveOutOfSequence = 1;
	public const int NotLoadable = 2;
	public const int DatasetSizeTooLarge = 3;
	public const int NotAwaitedSegment = 4;
	public const int InterpretationFailure = 5;
	public const int StorageFailure = 6;
	public const int DataSetNotReady = 7;

	public int value;

	
	public _LoadDataSet (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		// Unlike the structures, the start tag is not consumed here, because the code is read from
		// its value attribute. The parser only moves on at the end of the constructor.
		parser.XMLAssertStartTag (xmlId);
		string s = parser.xmlGetAttributeValue (XMLIDs.XMLValue).ToString ();
		if (s.Equals ("Other")) {
		    value = Other;
		} else if (s.Equals ("PrimitiveOutOfSequence")) {
		    value = PrimitiveOutOfSequence;
		} else if (s.Equals ("NotLoadable")) {
		    value = NotLoadable;
		} else if (s.Equals ("DatasetSizeTooLarge")) {
		    value = DatasetSizeTooLarge;
		} else if (s.Equals ("NotAwaitedSegment")) {
		    value = NotAwaitedSegment;
		} else if (s.Equals ("InterpretationFailure")) {
		    value = InterpretationFailure;
		} else if (s.Equals ("StorageFailure")) {
		    value = StorageFailure;
		} else if (s.Equals ("DataSetNotReady")) {
		    value = DataSetNotReady;
		} else {
		    // Any name outside the eight listed ones fails, and the name is included in the
		    // message.
		    throw new XmlPduException ("_LoadDataSet: illegal element " + s);
		}
		parser.next ();
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		// The unchecked cast keeps the low 8 bits, which covers all the defined codes 0 to 7.
		pdu.WriteByte (unchecked ((byte) value));
	}


	public _LoadDataSet (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
		// The byte is not checked here. A byte such as 9, or -1 at end of stream, is accepted and
		// only fails later in ToXml.
		value = pdu.ReadByte ();
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{	    
	    StringBuilder s = new StringBuilder ();
	    
	    // Maps the code back to the same names the XML constructor accepts. Any other value
	    // throws.
	    switch (value) {
	    	case Other: s.Append ("Other"); break;
	    	case PrimitiveOutOfSequence: s.Append ("PrimitiveOutOfSequence"); break;
	    	case NotLoadable: s.Append ("NotLoadable"); break;
	    	case DatasetSizeTooLarge: s.Append ("DatasetSizeTooLarge"); break;
	    	case NotAwaitedSegment: s.Append ("NotAwaitedSegment"); break;
	    	case InterpretationFailure: s.Append ("InterpretationFailure"); break;
	    	case StorageFailure: s.Append ("StorageFailure"); break;
	    	case DataSetNotReady: s.Append ("DataSetNotReady"); break;
	    	default: throw new XmlPduException ("_LoadDataSet: case range");
	    }
	    
	    xml.emitTagAttrLine (xmlId, XMLIDs.XMLValue, s, 1);
	}
}

/// <summary> Structure XmlPdu.DataBlock_SA</summary>
public class _DataBlock_SA : CosemPduBase {

	public _Boolean LastBlock;
	public _Unsigned32 BlockNumber;
	public _OctetString RawData;


	public _DataBlock_SA (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		LastBlock = new _Boolean (XMLIDs.XMLLastBlock, parser);
		// The block number is a 32-bit unsigned value here, while _ReadDataBlockAccess uses a
		// 16-bit one.
		BlockNumber = new _Unsigned32 (XMLIDs.XMLBlockNumber, parser);
		RawData = new _OctetString (XMLIDs.XMLRawData, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		LastBlock.ToPdu (pdu);
		BlockNumber.ToPdu (pdu);
		RawData.ToPdu (pdu);
	}


	public _DataBlock_SA (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		LastBlock = new _Boolean (XMLIDs.XMLLastBlock, pdu);
		BlockNumber = new _Unsigned32 (XMLIDs.XMLBlockNumber, pdu);
		RawData = new _OctetString (XMLIDs.XMLRawData, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    LastBlock.ToXml (xml);
	    BlockNumber.ToXml (xml);
	    RawData.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}

/// <summary> Structure XmlPdu.GetResponse</summary>
public class _GetResponse : CosemPduBase {
	// CHOICE Element (only one element may be present)
	private int tag;
	/// <summary>
	/// Holds the chosen alternative. tag gives its number: 1 for normal, 2 for with data block, 3
	/// for with list.
	/// </summary>
	private CosemPduBase value;


	/// <summary>
	/// Leaves tag and value unset. FromPdu can fill them from a stream afterwards.
	/// </summary>
	public _GetResponse ()
	{}


	public _GetResponse (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
	
		// XMLIgnore means the choice has no wrapping element, so the alternative's own start tag
		// is read directly.
		if (xmlId != XMLIDs.XMLIgnore) {
			parser.xmlAssertStartTagAndNext (xmlId);
		}
		
		// The tag numbers assigned here must match the cases in FromPdu and the byte written by
		// ToPdu.
		if (parser.isStartTag (XMLIDs.XMLGetResponsenormal)) {
		    tag = 1;
		    value = new _GetResponseNormal (XMLIDs.XMLGetResponsenormal, parser);
		} else if (parser.isStartTag (XMLIDs.XMLGetResponsewithDataBlock)) {
		    tag = 2;
		    value = new _GetResponseWithDataBlock (XMLIDs.XMLGetResponsewithDataBlock, parser);
		} else if (parser.isStartTag (XMLIDs.XMLGetResponseWithList)) {
		    tag = 3;
		    value = new _GetResponseWithList (XMLIDs.XMLGetResponseWithList, parser);
		} else {
			throw new XmlPduException ("_GetResponse: illegal choice");
		}
		
		if (xmlId != XMLIDs.XMLIgnore) {
			parser.xmlAssertStopTagAndNext (xmlId);
		}

	}


	public _GetResponse (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
		FromPdu (pdu);
	}//constructor _GetResponse (pdu stream)


	public void FromPdu (PduInputStream pdu)
	{
		// ReadByte returns -1 at end of stream, which falls to the default case and throws.
		tag = pdu.ReadByte ();
		
		switch (tag) {
		    case 1:
				value = new _GetResponseNormal (XMLIDs.XMLGetResponsenormal, pdu);
				break;
		    case 2:
				value = new _GetResponseWithDataBlock (XMLIDs.XMLGetResponsewithDataBlock, pdu);
				break;
		    case 3:
				value = new _GetResponseWithList (XMLIDs.XMLGetResponseWithList, pdu);
				break;
		    default:
				throw new XmlPduException ("_GetResponse (from pdu) : illegal tag " + tag.ToString ());
		}
	}//_GetResponse


	public override void ToPdu (PduOutputStream pdu)
	{
		// The tag byte comes first. For example, a with-list response starts with 0x03, followed
		// by that alternative's own encoding.
		pdu.WriteByte (unchecked ((byte) tag));
		value.ToPdu (pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
    		// The wrapping element is emitted only if one was parsed, which mirrors the XMLIgnore
    		// handling in the XML constructor.
    		if (xmlId != XMLIDs.XMLIgnore) {
			xml.xmlOpenTagLn (xmlId);
			xml.incIndent ();
			value.ToXml (xml);
			xml.decIndent ();
			xml.xmlCloseTagLn (xmlId);
		} else {
			// Special case, no containing tag.
			value.ToXml (xml);
		}
	}
}//class GetResponse

/// <summary> Structure XmlPdu.BlockNumberAccess</summary>
public class _BlockNumberAccess : CosemPduBase {

	public _Unsigned16 BlockNumber;


	public _BlockNumberAccess (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		// A 16-bit unsigned block number is the only field.
		BlockNumber = new _Unsigned16 (XMLIDs.XMLBlockNumber, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		BlockNumber.ToPdu (pdu);
	}


	public _BlockNumberAccess (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		BlockNumber = new _Unsigned16 (XMLIDs.XMLBlockNumber, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    BlockNumber.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}

/// <summary> Structure XmlPdu.ActionRequestNormal</summary>
public class _ActionRequestNormal : CosemPduBase {

	public _InvokeIdAndPriority InvokeIdAndPriority;
	public _MethodDescriptor MethodDescriptor;
	public _Data MethodInvocationParameters;


	public _ActionRequestNormal (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		
		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, parser);
		MethodDescriptor = new _MethodDescriptor (XMLIDs.XMLMethodDescriptor, parser);
		// The invocation parameters are optional and are parsed only if their start tag comes
		// next.
		if (parser.isStartTag (XMLIDs.XMLMethodInvocationParameters)) {
		    MethodInvocationParameters = new _Data (XMLIDs.XMLMethodInvocationParameters, parser);
		}
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		InvokeIdAndPriority.ToPdu (pdu);
		MethodDescriptor.ToPdu (pdu);
		// Presence byte 1 followed by the parameters, or a lone 0 when there are none.
		if (MethodInvocationParameters != null) {
		    pdu.WriteByte (1);
		    MethodInvocationParameters.ToPdu (pdu);
		} else {
		    pdu.WriteByte (0);
		}
	}


	public _ActionRequestNormal (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		InvokeIdAndPriority = new _InvokeIdAndPriority (XMLIDs.XMLInvokeIdAndPriority, pdu);
		MethodDescriptor = new _MethodDescriptor (XMLIDs.XMLMethodDescriptor, pdu);
		// A nonzero presence byte means the parameters follow.
		if (pdu.ReadByte () != 0) {
		    MethodInvocationParameters = new _Data (XMLIDs.XMLMethodInvocationParameters, pdu);
		}
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    InvokeIdAndPriority.ToXml (xml);
	    MethodDescriptor.ToXml (xml);
	    if (MethodInvocationParameters != null) {
	    	MethodInvocationParameters.ToXml (xml);
	    }
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}

/// <summary> Structure XmlPdu.ReleaseResponse</summary>
public class _ReleaseResponse : CosemPduBase {
    /// <summary>
    /// 0x80 marks a context-specific tag, here [0] for the reason. CONSTRUCTED adds 0x20 for a tag
    /// that contains other encodings.
    /// </summary>
    public const int	CONTEXT 	= 0x80;			// [0]
    public const int	CONSTRUCTED 	= 0x20;
	public _ReleaseResponseReason Reason;
	public _BERCOSEMpdu UserInformation;


	public _ReleaseResponse (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);


		// OPT: Reason
		if (parser.isStartTag (XMLIDs.XMLReason)) {
		    Reason = new _ReleaseResponseReason (XMLIDs.XMLReason, parser);
		}

		// OPT: UserInformation
		if (parser.isStartTag (XMLIDs.XMLUserInformation)) {
		    UserInformation = new _BERCOSEMpdu (XMLIDs.XMLUserInformation, parser);
		}

		parser.xmlAssertStopTagAndNext (xmlId);
	} //constructor _ReleaseResponse ()

	public override void ToPdu (PduOutputStream pdu)
	{
		// The first byte is an overall length placeholder. Its index is kept so it can be
		// overwritten once everything after it has been written.
		pdu.WriteByte (0x00);		// length, fixed up below
		// The length right after writing the placeholder, minus 1, is the index of that
		// placeholder.
		int fixup1 = unchecked((int) pdu.Length) - 1;
		if (Reason != null) {
		    pdu.WriteByte (CONTEXT);
		    Reason.ToPdu (pdu);
		}
		if (UserInformation != null) {
		    // 0x80 + 0x20 + 30 = 0xBE, the constructed context tag [30] around the user
		    // information.
		    pdu.WriteByte (CONTEXT + CONSTRUCTED + 30);	// [30]
		    // Inner length placeholder. fixup2 is its index.
		    pdu.WriteByte (0x00);
		    int fixup2 = unchecked((int) pdu.Length) - 1;
		    // 0x04 is written in front of the embedded PDU. The byte-stream constructor insists on
		    // this value.
		    pdu.WriteByte (0x04);
		    UserInformation.ToPdu (pdu);
		    // The inner length counts the bytes after its placeholder. For example, with the
		    // placeholder at index 5 and the stream length now 20, it becomes 20 - 5 - 1 = 14.
		    pdu.setValueAt (fixup2, unchecked((byte) (pdu.Length - fixup2 - 1)));
		}
		// The outer length covers everything after the first byte, including the [0] and [30]
		// parts, so it is patched last.
		pdu.setValueAt (fixup1, unchecked ((byte) (pdu.Length - fixup1 - 1)));
	}//ToPdu()


	public _ReleaseResponse (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;

		// The outer length byte is skipped without being checked. The loop below then reads up to
		// the end of the stream, so the stream must end where this structure ends.
		pdu.ReadByte ();
		while (pdu.RemainingBytes () > 0) {
		    int tag1 = pdu.ReadByte ();
		    switch (tag1) {
		        case CONTEXT:			// [0]
				Reason = new _ReleaseResponseReason (XMLIDs.XMLReason, pdu);
				break;
		        case 30 + CONSTRUCTED + CONTEXT:	// [30]
		        	// Skips the inner length byte, then requires the 0x04 that ToPdu writes.
		        	pdu.ReadByte ();
		        	int tag2 = pdu.ReadByte ();
				if (tag2 != 0x04) {
					throw new XmlPduException ("_ReleaseResponse: Unexpected tag2 " + tag2.ToString ());
				}
				UserInformation = new _BERCOSEMpdu (XMLIDs.XMLUserInformation, pdu);
		        	break;
			default:
				// Any tag other than [0] or [30] stops decoding with an exception.
				throw new XmlPduException ("_ReleaseResponse: Unexpected tag1 " + tag1.ToString ());
		    }
		}
	} //constructor _ReleaseResponse ()

    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    if (Reason != null) {
	    	Reason.ToXml (xml);
	    }
	    
	    if (UserInformation != null) {
	    	UserInformation.ToXml (xml);
	    }
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
} //class _ReleaseResponse

/// <summary> Structure XmlPdu.ReadDataBlockAccess</summary>
public class _ReadDataBlockAccess : CosemPduBase {

	public _Boolean LastBlock;
	public _Unsigned16 BlockNumber;
	public _OctetString RawData;


	public _ReadDataBlockAccess (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		LastBlock = new _Boolean (XMLIDs.XMLLastBlock, parser);
		// Same layout as _DataBlock_SA, but with a 16-bit block number.
		BlockNumber = new _Unsigned16 (XMLIDs.XMLBlockNumber, parser);
		RawData = new _OctetString (XMLIDs.XMLRawData, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		LastBlock.ToPdu (pdu);
		BlockNumber.ToPdu (pdu);
		RawData.ToPdu (pdu);
	}


	public _ReadDataBlockAccess (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		LastBlock = new _Boolean (XMLIDs.XMLLastBlock, pdu);
		BlockNumber = new _Unsigned16 (XMLIDs.XMLBlockNumber, pdu);
		RawData = new _OctetString (XMLIDs.XMLRawData, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    LastBlock.ToXml (xml);
	    BlockNumber.ToXml (xml);
	    RawData.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}


// Vectors
//


/// <summary> Vector XmlPdu.ListOfGetDataResult</summary>
public class _ListOfGetDataResult : SequenceOf {
	public _ListOfGetDataResult (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		
		int n;
		int i;
		// Every element is parsed with XMLIgnore as its element id.
		int xmlType = XMLIDs.XMLIgnore;
		
		parser.XMLAssertStartTag (xmlId);
		// The Qty attribute fixes the array size before any element is read.
		n = parser.xmlGetAttributeIntValue (XMLIDs.XMLQty);
		elements = new CosemPduBase [n];
		i = 0;
		parser.next ();
		// Reading stops when the token is no longer 1 or when Qty elements have been read. Slots
		// that are not filled stay null.
		while (parser.token == 1 && i < elements.Length) {
		    elements [i++] = new _GetDataResult (xmlType, parser);
		}
		parser.xmlAssertStopTagAndNext (xmlId);
		
		SetTrialLimits ();
	}

	public _ListOfGetDataResult (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
		      
		// The element count comes first as a variable-length unsigned integer.
		int v = Misc.decodeVarLengthUnsignedInteger (pdu);
		// Bounds the allocation by the bytes left. A corrupt count such as 100000 with 20 bytes
		// remaining throws before the array is created.
		if (v < 0 || v > pdu.RemainingBytes ()) {
		    throw new XmlPduException ("_ListOfGetDataResult: illegal element count " + v.ToString ());
		}
		elements = new CosemPduBase [v];
		for (int i = 0; i < v; i++) {
		    // On this path each element gets the XML_GetDataResult id rather than XMLIgnore.
		    elements [i] = new _GetDataResult (XMLIDs.XML_GetDataResult, pdu);
		}
		
		SetTrialLimits ();
	}

	public override void ToXml (XmlStringBuffer xml)
	{
		SaveToXml (xml, 1);
	}
}

/// <summary> Structure XmlPdu.ExceptionResponse</summary>
public class _ExceptionResponse : CosemPduBase {

	public _ExceptionStateError StateError;
	public _ExceptionServiceError ServiceError;


	public _ExceptionResponse (int xmlId, XMLParser parser)
	{
		this.xmlId = xmlId;
		parser.xmlAssertStartTagAndNext (xmlId);
		
		
		// Both fields are required and are read in this fixed order, with no presence bytes.
		StateError = new _ExceptionStateError (XMLIDs.XMLStateError, parser);
		ServiceError = new _ExceptionServiceError (XMLIDs.XMLServiceError, parser);
		
		
		parser.xmlAssertStopTagAndNext (xmlId);
	}


	public override void ToPdu (PduOutputStream pdu)
	{
		StateError.ToPdu (pdu);
		ServiceError.ToPdu (pdu);
	}


	public _ExceptionResponse (int xmlId, PduInputStream pdu)
	{
		this.xmlId = xmlId;
	      
		StateError = new _ExceptionStateError (XMLIDs.XMLStateError, pdu);
		ServiceError = new _ExceptionServiceError (XMLIDs.XMLServiceError, pdu);
	}


    	public override void ToXml (XmlStringBuffer xml)
    	{
	    xml.xmlOpenTagLn (xmlId);
	    xml.incIndent ();
	    
	    StateError.ToXml (xml);
	    ServiceError.ToXml (xml);
	    
	    xml.decIndent ();
	    xml.xmlCloseTagLn (xmlId);
	}
}
} // namespace
