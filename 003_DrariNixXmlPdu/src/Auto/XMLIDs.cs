/*
 * Converts between identifier strings and fixed integer codes for the XmlPdu layer. There are two
 * families of int constants: names with a leading underscore, numbered 1 to 133, and plain names,
 * numbered 134 to 385. Each is paired with its string key in the static dictionary hashTable_,
 * which both conversion methods read. xmlIdToInt resolves a string with a direct dictionary
 * lookup, while xmlIdToStr recovers a string from a code by scanning the pairs, and both raise
 * XmlPduException when nothing matches. A few small constants at the top reuse the values 0 to 5
 * but have no keys of their own in the table, and nothing here changes the table after it is
 * built.
 */
using System.Collections.Generic;
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto
{
	/// <summary>
	/// Every member is static or const, so nothing here depends on an instance. Callers use the
	/// class only as a holder for the codes and the two lookups.
	/// </summary>
	public class XMLIDs
	{
		/// <summary>
		/// The xt* codes 0 to 4 form their own small set, apart from the identifiers stored in the
		/// table. xtUnknown is 0, a value no table entry uses, so xmlIdToStr(xtUnknown) raises
		/// XmlPduException instead of returning a name.
		/// </summary>
		public const int xtUnknown = 0;
		/// <summary>
		/// xtStartTag shares the value 1 with XML_ACSERequirement. A bare integer does not show
		/// which set it came from, so xmlIdToStr(xtStartTag) returns "_ACSERequirement" rather than
		/// anything tag-related.
		/// </summary>
		public const int xtStartTag = 1;
		/// <summary>
		/// xtStopTag is 2, the same number as XML_ACSEServiceProvider. Only context tells the two
		/// apart.
		/// </summary>
		public const int xtStopTag = 2;
		/// <summary>
		/// xtEndOfBuffer (3) and xtComment (4) also overlap the table codes for XML_ACSEServiceUser
		/// and XML_APTitle.
		/// </summary>
		public const int xtEndOfBuffer = 3;
		public const int xtComment = 4;
		/// <summary>
		/// These five tag codes are declared in one statement and numbered 1 to 5 in order, forming
		/// a third domain that overlaps both the xt* values and the first XML_ codes. They are
		/// separate from XML_SetResponseNormal (114) and XMLSetResponseNormal (341) even though the
		/// names correspond, so a tag code and an identifier code match only by numeric
		/// coincidence.
		/// </summary>
		public const int SetResponseNormalTag = 1, SetResponseForDataBlockTag = 2, SetResponseForLastDataBlockTag = 3,
			SetResponseForLastDataBlockWithListTag = 4, SetResponseWithListTag = 5;

		/// <summary>
		/// The first family uses XML_ names with consecutive values 1 through 133. Each is keyed in
		/// hashTable_ by its name without the XML prefix but keeping the underscore, for example
		/// "_Array" for 21. The values follow the ordinal (character-code) order of the keys.
		/// </summary>
		public const int XML_ACSERequirement = 1;
		public const int XML_ACSEServiceProvider = 2;
		public const int XML_ACSEServiceUser = 3;
		/// <summary>
		/// Ordinal order is why "_APTitle" (4) comes before "_Access" (5): uppercase P has a lower
		/// character code than lowercase c.
		/// </summary>
		public const int XML_APTitle = 4;
		public const int XML_Access = 5;
		public const int XML_ActionRequest = 6;
		public const int XML_ActionRequestForNextPBlock = 7;
		public const int XML_ActionRequestNormal = 8;
		public const int XML_ActionRequestWithFirstPBlock = 9;
		public const int XML_ActionRequestWithList = 10;
		/// <summary>
		/// The key spelling here is "_ActionRequestWithListAndWithFirstPBlock". The plain-family
		/// counterpart, "ActionRequestWithListAndFirstPBlock" (146), drops the second "With", so
		/// the two do not differ only by the underscore.
		/// </summary>
		public const int XML_ActionRequestWithListAndWithFirstPBlock = 11;
		public const int XML_ActionRequestWithPBlock = 12;
		public const int XML_ActionResponse = 13;
		public const int XML_ActionResponseForNextPBlock = 14;
		public const int XML_ActionResponseNormal = 15;
		public const int XML_ActionResponseWithList = 16;
		public const int XML_ActionResponseWithPBlock = 17;
		public const int XML_ActionResult = 18;
		public const int XML_ApplicationContextName = 19;
		public const int XML_ApplicationReference = 20;
		public const int XML_Array = 21;
		public const int XML_AssociationRequest = 22;
		public const int XML_AssociationResponse = 23;
		public const int XML_AssociationResult = 24;
		public const int XML_AttributeDescriptor = 25;
		public const int XML_AttributeDescriptorWithSelection = 26;
		public const int XML_AuthenticationValue = 27;
		/// <summary>
		/// "_BERCOSEMpdu" (28) sorts ahead of "_Bcd" (29) because uppercase E precedes lowercase c
		/// in ordinal comparison.
		/// </summary>
		public const int XML_BERCOSEMpdu = 28;
		public const int XML_Bcd = 29;
		public const int XML_BitString = 30;
		public const int XML_BlockNumberAccess = 31;
		public const int XML_Boolean = 32;
		/// <summary>
		/// "_COSEMpdu" (33) precedes "_ClassId" (34) for the same reason: uppercase O sorts below
		/// lowercase l.
		/// </summary>
		public const int XML_COSEMpdu = 33;
		public const int XML_ClassId = 34;
		public const int XML_ConfirmedServiceError = 35;
		public const int XML_Conformance = 36;
		public const int XML_Data = 37;
		public const int XML_DataAccessResult = 38;
		public const int XML_DataBlockGResult = 39;
		public const int XML_DataBlockResult = 40;
		/// <summary>
		/// "_DataBlock_G" and "_DataBlock_SA" come after "_DataBlockResult" because the underscore
		/// character sorts above every uppercase letter but below the lowercase ones.
		/// </summary>
		public const int XML_DataBlock_G = 41;
		public const int XML_DataBlock_SA = 42;
		public const int XML_Date = 43;
		public const int XML_DateTime = 44;
		public const int XML_Definition = 45;
		public const int XML_DontCare = 46;
		public const int XML_Enum = 47;
		public const int XML_EventNotificationRequest = 48;
		public const int XML_ExceptionResponse = 49;
		public const int XML_ExceptionServiceError = 50;
		public const int XML_ExceptionStateError = 51;
		public const int XML_Float32 = 52;
		public const int XML_Float64 = 53;
		public const int XML_FloatingPoint = 54;
		public const int XML_GetDataResult = 55;
		public const int XML_GetRequest = 56;
		/// <summary>
		/// The key ends in "Datablock" with a lowercase b, while the plain-family key at 213 is
		/// "GetRequestForNextDataBlock". Lookups are exact, so each spelling resolves only in its
		/// own family.
		/// </summary>
		public const int XML_GetRequestForNextDatablock = 57;
		public const int XML_GetRequestNormal = 58;
		public const int XML_GetRequestWithList = 59;
		public const int XML_GetResponse = 60;
		public const int XML_GetResponseNormal = 61;
		public const int XML_GetResponseWithDataBlock = 62;
		public const int XML_GetResponseWithList = 63;
		public const int XML_HardwareResource = 64;
		public const int XML_InformationReportRequest = 65;
		public const int XML_Initiate = 66;
		public const int XML_InitiateRequest = 67;
		public const int XML_InitiateResponse = 68;
		public const int XML_Integer16 = 69;
		public const int XML_Integer32 = 70;
		public const int XML_Integer64 = 71;
		public const int XML_Integer8 = 72;
		public const int XML_InvokeIdAndPriority = 73;
		public const int XML_ListOfAttributeDescriptorWithSelection = 74;
		public const int XML_ListOfData = 75;
		public const int XML_ListOfDataAccessResult = 76;
		public const int XML_ListOfGetDataResult = 77;
		public const int XML_ListOfMethodDescriptor = 78;
		public const int XML_ListOfSingleActionResponse = 79;
		/// <summary>
		/// This key is plural, "_ListOfVariableAccessSpecifications", whereas the plain-family key
		/// at 236 is singular. Adding or dropping the final s changes which entry, if any,
		/// xmlIdToInt finds.
		/// </summary>
		public const int XML_ListOfVariableAccessSpecifications = 80;
		public const int XML_LoadDataSet = 81;
		public const int XML_MechanismName = 82;
		public const int XML_MethodDescriptor = 83;
		public const int XML_NullData = 84;
		public const int XML_ObjectAttributeId = 85;
		public const int XML_ObjectInstanceId = 86;
		public const int XML_ObjectMethodId = 87;
		public const int XML_ObjectName = 88;
		public const int XML_OctetString = 89;
		public const int XML_OtherError = 90;
		/// <summary>
		/// The spelling "Parametris" differs from both plain-family forms, XMLParameterisedAccess
		/// (282) and XMLParametrizedAccess (283). Each of the three spellings is a separate key
		/// with its own code.
		/// </summary>
		public const int XML_ParametrisedAccess = 91;
		public const int XML_ProtocolVersion = 92;
		public const int XML_ReadDataBlockAccess = 93;
		public const int XML_ReadRequest = 94;
		public const int XML_ReadResponse = 95;
		public const int XML_ReleaseRequest = 96;
		public const int XML_ReleaseRequestReason = 97;
		public const int XML_ReleaseResponse = 98;
		public const int XML_ReleaseResponseReason = 99;
		public const int XML_ResultSourceDiagnostic = 100;
		public const int XML_SelectiveAccessDescriptor = 101;
		public const int XML_Service = 102;
		public const int XML_ServiceError = 103;
		public const int XML_SetRequest = 104;
		public const int XML_SetRequestNormal = 105;
		public const int XML_SetRequestNormalWithList = 106;
		public const int XML_SetRequestWithDataBlock = 107;
		public const int XML_SetRequestWithFirstDataBlock = 108;
		/// <summary>
		/// The lowercase b in "Datablock" is part of the key
		/// "_SetRequestWithListAndWithFirstDatablock". A string with uppercase B does not match it.
		/// </summary>
		public const int XML_SetRequestWithListAndWithFirstDatablock = 109;
		public const int XML_SetResponse = 110;
		public const int XML_SetResponseForDataBlock = 111;
		public const int XML_SetResponseForLastDataBlock = 112;
		public const int XML_SetResponseForLastDataBlockWithList = 113;
		public const int XML_SetResponseNormal = 114;
		public const int XML_SetResponseWithList = 115;
		public const int XML_SingleActionResponse = 116;
		public const int XML_SingleReadResponse = 117;
		public const int XML_SingleWriteResponse = 118;
		public const int XML_Structure = 119;
		public const int XML_Task = 120;
		public const int XML_Time = 121;
		public const int XML_UnconfirmedWriteRequest = 122;
		public const int XML_Unsigned16 = 123;
		public const int XML_Unsigned32 = 124;
		public const int XML_Unsigned64 = 125;
		public const int XML_Unsigned8 = 126;
		public const int XML_VariableAccessSpecification = 127;
		public const int XML_VdeStateError = 128;
		public const int XML_VisibleString = 129;
		public const int XML_WriteDataBlockAccess = 130;
		public const int XML_WriteRequest = 131;
		public const int XML_WriteResponse = 132;
		/// <summary>
		/// XML_zDummy ends the first family at 133, last because lowercase z sorts after every
		/// other first-family key. Values 134 to 385 are already taken by the second family, so a
		/// new first-family value cannot use them without clashing.
		/// </summary>
		public const int XML_zDummy = 133;

		/// <summary>
		/// The second family uses XML names with no underscore, values 134 to 385, keyed by the
		/// name without its XML prefix. For example, "Array" maps to 158 while "_Array" maps to 21.
		/// Many words appear in both families with different codes, so the leading underscore in
		/// the string decides which code xmlIdToInt returns.
		/// </summary>
		public const int XMLACSEServiceProvider = 134;
		public const int XMLACSEServiceUser = 135;
		public const int XMLAccess = 136;
		public const int XMLAccessParameters = 137;
		public const int XMLAccessSelection = 138;
		public const int XMLAccessSelector = 139;
		public const int XMLAction = 140;
		public const int XMLActionRequest = 141;
		public const int XMLActionRequestForNextPBlock = 142;
		public const int XMLActionRequestNormal = 143;
		public const int XMLActionRequestWithFirstPBlock = 144;
		public const int XMLActionRequestWithList = 145;
		public const int XMLActionRequestWithListAndFirstPBlock = 146;
		public const int XMLActionRequestWithPBlock = 147;
		public const int XMLActionResponse = 148;
		public const int XMLActionResponseForNextPBlock = 149;
		public const int XMLActionResponseNormal = 150;
		public const int XMLActionResponseWithList = 151;
		public const int XMLActionResponseWithPBlock = 152;
		public const int XMLApplicationContextName = 153;
		public const int XMLApplicationContextUnsupported = 154;
		public const int XMLApplicationReference = 155;
		public const int XMLApplicationReferenceInvalid = 156;
		public const int XMLApplicationUnreachable = 157;
		public const int XMLArray = 158;
		public const int XMLAssociationRequest = 159;
		public const int XMLAssociationResponse = 160;
		public const int XMLAssociationResult = 161;
		/// <summary>
		/// "Attribute0Supported" (162) and its variants come before "AttributeDescriptor" (165)
		/// because the digit 0 sorts below every letter.
		/// </summary>
		public const int XMLAttribute0Supported = 162;
		public const int XMLAttribute0SupportedWithGet = 163;
		public const int XMLAttribute0SupportedWithSet = 164;
		public const int XMLAttributeDescriptor = 165;
		public const int XMLAttributeDescriptorList = 166;
		public const int XMLAttributeId = 167;
		public const int XMLAttributeValue = 168;
		public const int XMLBcd = 169;
		public const int XMLBitString = 170;
		public const int XMLBlockNumber = 171;
		public const int XMLBlockNumberAccess = 172;
		public const int XMLBlockTransferWithAction = 173;
		public const int XMLBlockTransferWithGet = 174;
		public const int XMLBlockTransferWithGetOrRead = 175;
		public const int XMLBlockTransferWithSet = 176;
		public const int XMLBlockTransferWithSetOrWrite = 177;
		public const int XMLBoolean = 178;
		public const int XMLCalledAPTitle = 179;
		public const int XMLCallingAPTitle = 180;
		public const int XMLCallingAuthenticationValue = 181;
		public const int XMLClassId = 182;
		public const int XMLConfirmedServiceError = 183;
		public const int XMLConformanceBit = 184;
		public const int XMLCurrentTime = 185;
		public const int XMLData = 186;
		public const int XMLDataAccessError = 187;
		public const int XMLDataAccessResult = 188;
		public const int XMLDataBlock = 189;
		public const int XMLDataBlockNumberInvalid = 190;
		public const int XMLDataBlockResult = 191;
		public const int XMLDataBlockUnavailable = 192;
		public const int XMLDataSetNotReady = 193;
		/// <summary>
		/// "DatasetSizeTooLarge" (194) follows "DataSetNotReady" (193) because lowercase s sorts
		/// after uppercase S. The two keys differ in case at that letter, and lookups are
		/// case-sensitive.
		/// </summary>
		public const int XMLDatasetSizeTooLarge = 194;
		public const int XMLDate = 195;
		public const int XMLDateTime = 196;
		public const int XMLDecipheringError = 197;
		public const int XMLDedicatedKey = 198;
		public const int XMLDefinition = 199;
		public const int XMLDlmsVersionTooLow = 200;
		public const int XMLDontCare = 201;
		public const int XMLDoubleLong = 202;
		public const int XMLDoubleLongUnsigned = 203;
		public const int XMLEnum = 204;
		public const int XMLEventNotification = 205;
		public const int XMLEventNotificationRequest = 206;
		public const int XMLExceptionResponse = 207;
		public const int XMLFloat32 = 208;
		public const int XMLFloat64 = 209;
		public const int XMLFloatingPoint = 210;
		public const int XMLGet = 211;
		public const int XMLGetRequest = 212;
		public const int XMLGetRequestForNextDataBlock = 213;
		public const int XMLGetRequestNormal = 214;
		public const int XMLGetRequestWithList = 215;
		public const int XMLGetResponse = 216;
		public const int XMLGetResponseWithList = 217;
		/// <summary>
		/// The key is "GetResponsenormal" with a lowercase n. The dictionary uses the default
		/// case-sensitive string comparer, so "GetResponseNormal" finds no entry and xmlIdToInt
		/// throws. The lowercase letter also places this code after GetResponseWithList (217).
		/// </summary>
		public const int XMLGetResponsenormal = 218;
		/// <summary>
		/// As with 218, the key "GetResponsewithDataBlock" keeps a lowercase w. Only that exact
		/// spelling resolves to 219.
		/// </summary>
		public const int XMLGetResponsewithDataBlock = 219;
		public const int XMLHardwareFault = 220;
		public const int XMLHardwareResource = 221;
		public const int XMLIgnore = 222;
		public const int XMLIncompatibleConformance = 223;
		public const int XMLInformationReport = 224;
		public const int XMLInformationReportRequest = 225;
		public const int XMLInitiate = 226;
		public const int XMLInitiateRequest = 227;
		public const int XMLInitiateResponse = 228;
		public const int XMLInstanceId = 229;
		public const int XMLInteger = 230;
		public const int XMLInterpretationFailure = 231;
		public const int XMLInvokeIdAndPriority = 232;
		public const int XMLLastBlock = 233;
		public const int XMLListOfData = 234;
		public const int XMLListOfSingleActionResponse = 235;
		public const int XMLListOfVariableAccessSpecification = 236;
		public const int XMLLoadDataSet = 237;
		public const int XMLLoadingDataSet = 238;
		public const int XMLLong = 239;
		/// <summary>
		/// "Long64" (240) and "Long64Unsigned" (241) come before "LongActionAborted" (242) because
		/// digits sort below letters.
		/// </summary>
		public const int XMLLong64 = 240;
		public const int XMLLong64Unsigned = 241;
		public const int XMLLongActionAborted = 242;
		public const int XMLLongGetOrReadAborted = 243;
		public const int XMLLongSetOrWriteAborted = 244;
		public const int XMLLongUnsigned = 245;
		public const int XMLMassStorageUnavailable = 246;
		public const int XMLMechanismName = 247;
		public const int XMLMemoryUnavailable = 248;
		public const int XMLMethodDescriptor = 249;
		public const int XMLMethodDescriptorList = 250;
		public const int XMLMethodId = 251;
		public const int XMLMethodInvocationParameters = 252;
		public const int XMLMultipleReferences = 253;
		public const int XMLName = 254;
		public const int XMLNegotiatedConformance = 255;
		public const int XMLNegotiatedDlmsVersionNumber = 256;
		public const int XMLNegotiatedMaxPduSize = 257;
		public const int XMLNegotiatedQualityOfService = 258;
		public const int XMLNoDlmsContext = 259;
		public const int XMLNoLongActionInProgress = 260;
		public const int XMLNoLongGetOrReadInProgress = 261;
		public const int XMLNoLongSetOrWriteInProgress = 262;
		public const int XMLNoRemoteControl = 263;
		public const int XMLNormal = 264;
		public const int XMLNotAwaitedSegment = 265;
		public const int XMLNotFinished = 266;
		public const int XMLNotLoadable = 267;
		public const int XMLNullData = 268;
		public const int XMLObjectAccessInvalid = 269;
		public const int XMLObjectAttributeInconsistent = 270;
		public const int XMLObjectClassInconsistent = 271;
		public const int XMLObjectUnavailable = 272;
		public const int XMLObjectUndefined = 273;
		public const int XMLOctetString = 274;
		public const int XMLOperationNotPossible = 275;
		public const int XMLOther = 276;
		public const int XMLOtherError = 277;
		public const int XMLOtherReason = 278;
		public const int XMLOtherResourceUnavailable = 279;
		public const int XMLPBlock = 280;
		public const int XMLParameter = 281;
		/// <summary>
		/// "ParameterisedAccess" (282) and "ParametrizedAccess" (283) are distinct keys with
		/// distinct codes. "Paramete" sorts before "Parametr" because e precedes r.
		/// </summary>
		public const int XMLParameterisedAccess = 282;
		public const int XMLParametrizedAccess = 283;
		public const int XMLPduSize = 284;
		public const int XMLPduSizeTooShort = 285;
		public const int XMLPrimitiveOutOfSequence = 286;
		public const int XMLPriorityMgmtSupported = 287;
		public const int XMLProcessorResourceUnavailable = 288;
		public const int XMLProposedConformance = 289;
		/// <summary>
		/// Ordinal comparison puts "Reserved16" and "Reserved17" between "Reserved1" and
		/// "Reserved2", so the numeric suffixes in these names do not follow the order of their
		/// codes.
		/// </summary>
		public const int XMLProposedDlmsVersionNumber = 290;
		public const int XMLProposedMaxPduSize = 291;
		public const int XMLProposedQualityOfService = 292;
		public const int XMLProtocolVersion = 293;
		public const int XMLProviderCommunicationError = 294;
		public const int XMLQty = 295;
		public const int XMLRawData = 296;
		public const int XMLRead = 297;
		public const int XMLReadDataBlockAccess = 298;
		public const int XMLReadRequest = 299;
		public const int XMLReadResponse = 300;
		public const int XMLReadWriteDenied = 301;
		public const int XMLReason = 302;
		public const int XMLRefusedByTheVDEHandler = 303;
		public const int XMLReleaseRequest = 304;
		public const int XMLReleaseResponse = 305;
		public const int XMLReserved0 = 306;
		public const int XMLReserved1 = 307;
		public const int XMLReserved16 = 308;
		public const int XMLReserved17 = 309;
		public const int XMLReserved2 = 310;
		public const int XMLReserved5 = 311;
		public const int XMLReserved6 = 312;
		public const int XMLResponderACSERequirement = 313;
		public const int XMLRespondingAPTitle = 314;
		public const int XMLRespondingAuthenticationValue = 315;
		public const int XMLResponseAllowed = 316;
		public const int XMLResult = 317;
		public const int XMLResultSourceDiagnostic = 318;
		public const int XMLReturnParameters = 319;
		public const int XMLScopeOfAccessViolated = 320;
		public const int XMLSelectiveAccess = 321;
		public const int XMLSelector = 322;
		public const int XMLSenderACSERequirements = 323;
		public const int XMLService = 324;
		public const int XMLServiceError = 325;
		public const int XMLServiceNotAllowed = 326;
		/// <summary>
		/// "StatusNochange" has a lowercase c, so "StatusNoChange" would not match this key.
		/// </summary>
		public const int XMLServiceNotSupported = 327;
		public const int XMLServiceUnknown = 328;
		public const int XMLServiceUnsupported = 329;
		public const int XMLSet = 330;
		public const int XMLSetRequest = 331;
		public const int XMLSetRequestNormal = 332;
		public const int XMLSetRequestNormalWithList = 333;
		public const int XMLSetRequestWithDataBlock = 334;
		public const int XMLSetRequestWithFirstDataBlock = 335;
		/// <summary>
		/// The plain-family key keeps the lowercase b in "Datablock", mirroring the first-family
		/// key at 109. Both are case-sensitive.
		/// </summary>
		public const int XMLSetRequestWithListAndWithFirstDatablock = 336;
		public const int XMLSetResponse = 337;
		public const int XMLSetResponseForDataBlock = 338;
		public const int XMLSetResponseForLastDataBlock = 339;
		public const int XMLSetResponseForLastDataBlockWithList = 340;
		public const int XMLSetResponseNormal = 341;
		public const int XMLSetResponseWithList = 342;
		public const int XMLStateError = 343;
		public const int XMLStatusInoperable = 344;
		public const int XMLStatusNochange = 345;
		public const int XMLStorageFailure = 346;
		public const int XMLStructure = 347;
		public const int XMLSuccess = 348;
		public const int XMLTask = 349;
		public const int XMLTemporaryFailure = 350;
		/// <summary>
		/// "TiRunning", "TiStopped" and "TiUnusable" (351 to 353) come before "Time" (354) because
		/// uppercase R, S and U sort below lowercase m.
		/// </summary>
		public const int XMLTiRunning = 351;
		public const int XMLTiStopped = 352;
		public const int XMLTiUnusable = 353;
		public const int XMLTime = 354;
		public const int XMLTimeElapsed = 355;
		public const int XMLTypeUnmatched = 356;
		public const int XMLUnconfirmedWrite = 357;
		public const int XMLUnconfirmedWriteRequest = 358;
		public const int XMLUnsigned = 359;
		public const int XMLUrgent = 360;
		public const int XMLUserDefined = 361;
		public const int XMLUserInformation = 362;
		/// <summary>
		/// "VaaName" (363) precedes "Value" (364) because a sorts below l.
		/// </summary>
		public const int XMLVaaName = 363;
		public const int XMLValue = 364;
		public const int XMLValueList = 365;
		public const int XMLVariableName = 366;
		public const int XMLVdeStateError = 367;
		public const int XMLVisibleString = 368;
		public const int XMLWrite = 369;
		public const int XMLWriteDataBlockAccess = 370;
		public const int XMLWriteRequest = 371;
		public const int XMLWriteResponse = 372;
		/// <summary>
		/// The glo_ names close the second family at 373 to 385 because a lowercase g sorts after
		/// every uppercase-initial key. Their keys keep the "glo_" prefix, for example
		/// "glo_GetRequest" for 376.
		/// </summary>
		public const int XMLglo_ActionRequest = 373;
		public const int XMLglo_ActionResponse = 374;
		public const int XMLglo_ConfirmedServiceError = 375;
		public const int XMLglo_GetRequest = 376;
		public const int XMLglo_GetResponse = 377;
		public const int XMLglo_InitiateRequest = 378;
		public const int XMLglo_InitiateResponse = 379;
		public const int XMLglo_ReadRequest = 380;
		public const int XMLglo_ReadResponse = 381;
		public const int XMLglo_SetRequest = 382;
		public const int XMLglo_SetResponse = 383;
		public const int XMLglo_WriteRequest = 384;
		/// <summary>
		/// XMLglo_WriteResponse is the highest code, 385. Every value in the table is one of these
		/// constants, so xmlIdToStr raises XmlPduException for any argument above 385.
		/// </summary>
		public const int XMLglo_WriteResponse = 385;

		/// <summary>
		/// Finds the key for a code. The dictionary is indexed only by string, so this walks its
		/// pairs one by one, making one comparison per entry when nothing matches. Example: 158
		/// stops at ("Array", 158) and returns "Array". Zero, negative numbers and values above 385
		/// match nothing and raise XmlPduException.
		/// </summary>
		public static string xmlIdToStr(int xmlId)
		{
			// null marks "not found". No key in the table can be null, because a Dictionary
			// rejects null keys when entries are added.
			string str = null;
			foreach (KeyValuePair<string, int> kvp in hashTable_)
			{
				// Values are compared as plain ints. If two keys ever shared a value, the result
				// would be whichever pair enumeration reaches first, and Dictionary does not
				// promise an enumeration order.
				if (kvp.Value == xmlId)
				{
					str = kvp.Key;
					// Stops at the first match. There is no reason to visit the remaining entries
					// once a key is found.
					break;
				}
			}
			// Reached only when the scan found no pair. The message does not include the requested
			// code, so a caller that needs it for diagnostics has to record it itself.
			if (str == null)
				throw new XmlPduException("xmlIdToStr: unexpected xmlId");
			return str;
		}

		/// <summary>
		/// Finds the code for a key with the dictionary indexer, a hash lookup rather than a scan.
		/// The match is exact and case-sensitive, and the leading underscore counts: "Array" gives
		/// 158, "_Array" gives 21, and "array" throws. Any returned value is one of this class's
		/// constants between 1 and 385.
		/// </summary>
		public static int xmlIdToInt(string xmlId)
		{
			try
			{
				// ToString on a string returns that same string, so the key is xmlId itself. A
				// null xmlId makes this call throw NullReferenceException, which the catch clause
				// below does not handle.
				return hashTable_[xmlId.ToString ()];
			}
			catch (KeyNotFoundException)
			{
				// A missing key surfaces as KeyNotFoundException from the indexer and is rethrown
				// as XmlPduException with the offending text appended. Callers therefore see the
				// same exception type from both lookup directions. The original exception is not
				// attached as an inner exception.
				throw new XmlPduException("Unknown identifier: " + xmlId);
			}
		}

		/// <summary>
		/// This table is shared by both methods and built once by the static field initializer
		/// before the first lookup. Keys must be unique: a repeated key makes the collection
		/// initializer's Add throw ArgumentException during type initialization, which appears as
		/// TypeInitializationException on the first call. Entries refer to the constants above by
		/// name, so renumbering a constant also changes its entry here.
		/// </summary>
		private static Dictionary<string, int> hashTable_ = new Dictionary<string, int>()
		{
			{ "_ACSERequirement" , XMLIDs.XML_ACSERequirement},
			{ "_ACSEServiceProvider" , XMLIDs.XML_ACSEServiceProvider},
			{ "_ACSEServiceUser" , XMLIDs.XML_ACSEServiceUser},
			{ "_APTitle" , XMLIDs.XML_APTitle},
			{ "_Access" , XMLIDs.XML_Access},
			{ "_ActionRequest" , XMLIDs.XML_ActionRequest},
			{ "_ActionRequestForNextPBlock" , XMLIDs.XML_ActionRequestForNextPBlock},
			{ "_ActionRequestNormal" , XMLIDs.XML_ActionRequestNormal},
			{ "_ActionRequestWithFirstPBlock" , XMLIDs.XML_ActionRequestWithFirstPBlock},
			{ "_ActionRequestWithList" , XMLIDs.XML_ActionRequestWithList},
			{ "_ActionRequestWithListAndWithFirstPBlock" , XMLIDs.XML_ActionRequestWithListAndWithFirstPBlock},
			{ "_ActionRequestWithPBlock" , XMLIDs.XML_ActionRequestWithPBlock},
			{ "_ActionResponse" , XMLIDs.XML_ActionResponse},
			{ "_ActionResponseForNextPBlock" , XMLIDs.XML_ActionResponseForNextPBlock},
			{ "_ActionResponseNormal" , XMLIDs.XML_ActionResponseNormal},
			{ "_ActionResponseWithList" , XMLIDs.XML_ActionResponseWithList},
			{ "_ActionResponseWithPBlock" , XMLIDs.XML_ActionResponseWithPBlock},
			{ "_ActionResult" , XMLIDs.XML_ActionResult},
			{ "_ApplicationContextName" , XMLIDs.XML_ApplicationContextName},
			{ "_ApplicationReference" , XMLIDs.XML_ApplicationReference},
			{ "_Array" , XMLIDs.XML_Array},
			{ "_AssociationRequest" , XMLIDs.XML_AssociationRequest},
			{ "_AssociationResponse" , XMLIDs.XML_AssociationResponse},
			{ "_AssociationResult" , XMLIDs.XML_AssociationResult},
			{ "_AttributeDescriptor" , XMLIDs.XML_AttributeDescriptor},
			{ "_AttributeDescriptorWithSelection" , XMLIDs.XML_AttributeDescriptorWithSelection},
			{ "_AuthenticationValue" , XMLIDs.XML_AuthenticationValue},
			{ "_BERCOSEMpdu" , XMLIDs.XML_BERCOSEMpdu},
			{ "_Bcd" , XMLIDs.XML_Bcd},
			{ "_BitString" , XMLIDs.XML_BitString},
			{ "_BlockNumberAccess" , XMLIDs.XML_BlockNumberAccess},
			{ "_Boolean" , XMLIDs.XML_Boolean},
			{ "_COSEMpdu" , XMLIDs.XML_COSEMpdu},
			{ "_ClassId" , XMLIDs.XML_ClassId},
			{ "_ConfirmedServiceError" , XMLIDs.XML_ConfirmedServiceError},
			{ "_Conformance" , XMLIDs.XML_Conformance},
			{ "_Data" , XMLIDs.XML_Data},
			{ "_DataAccessResult" , XMLIDs.XML_DataAccessResult},
			{ "_DataBlockGResult" , XMLIDs.XML_DataBlockGResult},
			{ "_DataBlockResult" , XMLIDs.XML_DataBlockResult},
			{ "_DataBlock_G" , XMLIDs.XML_DataBlock_G},
			{ "_DataBlock_SA" , XMLIDs.XML_DataBlock_SA},
			{ "_Date" , XMLIDs.XML_Date},
			{ "_DateTime" , XMLIDs.XML_DateTime},
			{ "_Definition" , XMLIDs.XML_Definition},
			{ "_DontCare" , XMLIDs.XML_DontCare},
			{ "_Enum" , XMLIDs.XML_Enum},
			{ "_EventNotificationRequest" , XMLIDs.XML_EventNotificationRequest},
			{ "_ExceptionResponse" , XMLIDs.XML_ExceptionResponse},
			{ "_ExceptionServiceError" , XMLIDs.XML_ExceptionServiceError},
			{ "_ExceptionStateError" , XMLIDs.XML_ExceptionStateError},
			{ "_Float32" , XMLIDs.XML_Float32},
			{ "_Float64" , XMLIDs.XML_Float64},
			{ "_FloatingPoint" , XMLIDs.XML_FloatingPoint},
			{ "_GetDataResult" , XMLIDs.XML_GetDataResult},
			{ "_GetRequest" , XMLIDs.XML_GetRequest},
			{ "_GetRequestForNextDatablock" , XMLIDs.XML_GetRequestForNextDatablock},
			{ "_GetRequestNormal" , XMLIDs.XML_GetRequestNormal},
			{ "_GetRequestWithList" , XMLIDs.XML_GetRequestWithList},
			{ "_GetResponse" , XMLIDs.XML_GetResponse},
			{ "_GetResponseNormal" , XMLIDs.XML_GetResponseNormal},
			{ "_GetResponseWithDataBlock" , XMLIDs.XML_GetResponseWithDataBlock},
			{ "_GetResponseWithList" , XMLIDs.XML_GetResponseWithList},
			{ "_HardwareResource" , XMLIDs.XML_HardwareResource},
			{ "_InformationReportRequest" , XMLIDs.XML_InformationReportRequest},
			{ "_Initiate" , XMLIDs.XML_Initiate},
			{ "_InitiateRequest" , XMLIDs.XML_InitiateRequest},
			{ "_InitiateResponse" , XMLIDs.XML_InitiateResponse},
			{ "_Integer16" , XMLIDs.XML_Integer16},
			{ "_Integer32" , XMLIDs.XML_Integer32},
			{ "_Integer64" , XMLIDs.XML_Integer64},
			{ "_Integer8" , XMLIDs.XML_Integer8},
			{ "_InvokeIdAndPriority" , XMLIDs.XML_InvokeIdAndPriority},
			{ "_ListOfAttributeDescriptorWithSelection" , XMLIDs.XML_ListOfAttributeDescriptorWithSelection},
			{ "_ListOfData" , XMLIDs.XML_ListOfData},
			{ "_ListOfDataAccessResult" , XMLIDs.XML_ListOfDataAccessResult},
			{ "_ListOfGetDataResult" , XMLIDs.XML_ListOfGetDataResult},
			{ "_ListOfMethodDescriptor" , XMLIDs.XML_ListOfMethodDescriptor},
			{ "_ListOfSingleActionResponse" , XMLIDs.XML_ListOfSingleActionResponse},
			{ "_ListOfVariableAccessSpecifications" , XMLIDs.XML_ListOfVariableAccessSpecifications},
			{ "_LoadDataSet" , XMLIDs.XML_LoadDataSet},
			{ "_MechanismName" , XMLIDs.XML_MechanismName},
			{ "_MethodDescriptor" , XMLIDs.XML_MethodDescriptor},
			{ "_NullData" , XMLIDs.XML_NullData},
			{ "_ObjectAttributeId" , XMLIDs.XML_ObjectAttributeId},
			{ "_ObjectInstanceId" , XMLIDs.XML_ObjectInstanceId},
			{ "_ObjectMethodId" , XMLIDs.XML_ObjectMethodId},
			{ "_ObjectName" , XMLIDs.XML_ObjectName},
			{ "_OctetString" , XMLIDs.XML_OctetString},
			{ "_OtherError" , XMLIDs.XML_OtherError},
			{ "_ParametrisedAccess" , XMLIDs.XML_ParametrisedAccess},
			{ "_ProtocolVersion" , XMLIDs.XML_ProtocolVersion},
			{ "_ReadDataBlockAccess" , XMLIDs.XML_ReadDataBlockAccess},
			{ "_ReadRequest" , XMLIDs.XML_ReadRequest},
			{ "_ReadResponse" , XMLIDs.XML_ReadResponse},
			{ "_ReleaseRequest" , XMLIDs.XML_ReleaseRequest},
			{ "_ReleaseRequestReason" , XMLIDs.XML_ReleaseRequestReason},
			{ "_ReleaseResponse" , XMLIDs.XML_ReleaseResponse},
			{ "_ReleaseResponseReason" , XMLIDs.XML_ReleaseResponseReason},
			{ "_ResultSourceDiagnostic" , XMLIDs.XML_ResultSourceDiagnostic},
			{ "_SelectiveAccessDescriptor" , XMLIDs.XML_SelectiveAccessDescriptor},
			{ "_Service" , XMLIDs.XML_Service},
			{ "_ServiceError" , XMLIDs.XML_ServiceError},
			{ "_SetRequest" , XMLIDs.XML_SetRequest},
			{ "_SetRequestNormal" , XMLIDs.XML_SetRequestNormal},
			{ "_SetRequestNormalWithList" , XMLIDs.XML_SetRequestNormalWithList},
			{ "_SetRequestWithDataBlock" , XMLIDs.XML_SetRequestWithDataBlock},
			{ "_SetRequestWithFirstDataBlock" , XMLIDs.XML_SetRequestWithFirstDataBlock},
			{ "_SetRequestWithListAndWithFirstDatablock" , XMLIDs.XML_SetRequestWithListAndWithFirstDatablock},
			{ "_SetResponse" , XMLIDs.XML_SetResponse},
			{ "_SetResponseForDataBlock" , XMLIDs.XML_SetResponseForDataBlock},
			{ "_SetResponseForLastDataBlock" , XMLIDs.XML_SetResponseForLastDataBlock},
			{ "_SetResponseForLastDataBlockWithList" , XMLIDs.XML_SetResponseForLastDataBlockWithList},
			{ "_SetResponseNormal" , XMLIDs.XML_SetResponseNormal},
			{ "_SetResponseWithList" , XMLIDs.XML_SetResponseWithList},
			{ "_SingleActionResponse" , XMLIDs.XML_SingleActionResponse},
			{ "_SingleReadResponse" , XMLIDs.XML_SingleReadResponse},
			{ "_SingleWriteResponse" , XMLIDs.XML_SingleWriteResponse},
			{ "_Structure" , XMLIDs.XML_Structure},
			{ "_Task" , XMLIDs.XML_Task},
			{ "_Time" , XMLIDs.XML_Time},
			{ "_UnconfirmedWriteRequest" , XMLIDs.XML_UnconfirmedWriteRequest},
			{ "_Unsigned16" , XMLIDs.XML_Unsigned16},
			{ "_Unsigned32" , XMLIDs.XML_Unsigned32},
			{ "_Unsigned64" , XMLIDs.XML_Unsigned64},
			{ "_Unsigned8" , XMLIDs.XML_Unsigned8},
			{ "_VariableAccessSpecification" , XMLIDs.XML_VariableAccessSpecification},
			{ "_VdeStateError" , XMLIDs.XML_VdeStateError},
			{ "_VisibleString" , XMLIDs.XML_VisibleString},
			{ "_WriteDataBlockAccess" , XMLIDs.XML_WriteDataBlockAccess},
			{ "_WriteRequest" , XMLIDs.XML_WriteRequest},
			{ "_WriteResponse" , XMLIDs.XML_WriteResponse},
			{ "_zDummy" , XMLIDs.XML_zDummy},
			{ "ACSEServiceProvider" , XMLIDs.XMLACSEServiceProvider},
			{ "ACSEServiceUser" , XMLIDs.XMLACSEServiceUser},
			{ "Access" , XMLIDs.XMLAccess},
			{ "AccessParameters" , XMLIDs.XMLAccessParameters},
			{ "AccessSelection" , XMLIDs.XMLAccessSelection},
			{ "AccessSelector" , XMLIDs.XMLAccessSelector},
			{ "Action" , XMLIDs.XMLAction},
			{ "ActionRequest" , XMLIDs.XMLActionRequest},
			{ "ActionRequestForNextPBlock" , XMLIDs.XMLActionRequestForNextPBlock},
			{ "ActionRequestNormal" , XMLIDs.XMLActionRequestNormal},
			{ "ActionRequestWithFirstPBlock" , XMLIDs.XMLActionRequestWithFirstPBlock},
			{ "ActionRequestWithList" , XMLIDs.XMLActionRequestWithList},
			{ "ActionRequestWithListAndFirstPBlock" , XMLIDs.XMLActionRequestWithListAndFirstPBlock},
			{ "ActionRequestWithPBlock" , XMLIDs.XMLActionRequestWithPBlock},
			{ "ActionResponse" , XMLIDs.XMLActionResponse},
			{ "ActionResponseForNextPBlock" , XMLIDs.XMLActionResponseForNextPBlock},
			{ "ActionResponseNormal" , XMLIDs.XMLActionResponseNormal},
			{ "ActionResponseWithList" , XMLIDs.XMLActionResponseWithList},
			{ "ActionResponseWithPBlock" , XMLIDs.XMLActionResponseWithPBlock},
			{ "ApplicationContextName" , XMLIDs.XMLApplicationContextName},
			{ "ApplicationContextUnsupported" , XMLIDs.XMLApplicationContextUnsupported},
			{ "ApplicationReference" , XMLIDs.XMLApplicationReference},
			{ "ApplicationReferenceInvalid" , XMLIDs.XMLApplicationReferenceInvalid},
			{ "ApplicationUnreachable" , XMLIDs.XMLApplicationUnreachable},
			{ "Array" , XMLIDs.XMLArray},
			{ "AssociationRequest" , XMLIDs.XMLAssociationRequest},
			{ "AssociationResponse" , XMLIDs.XMLAssociationResponse},
			{ "AssociationResult" , XMLIDs.XMLAssociationResult},
			{ "Attribute0Supported" , XMLIDs.XMLAttribute0Supported},
			{ "Attribute0SupportedWithGet" , XMLIDs.XMLAttribute0SupportedWithGet},
			{ "Attribute0SupportedWithSet" , XMLIDs.XMLAttribute0SupportedWithSet},
			{ "AttributeDescriptor" , XMLIDs.XMLAttributeDescriptor},
			{ "AttributeDescriptorList" , XMLIDs.XMLAttributeDescriptorList},
			{ "AttributeId" , XMLIDs.XMLAttributeId},
			{ "AttributeValue" , XMLIDs.XMLAttributeValue},
			{ "Bcd" , XMLIDs.XMLBcd},
			{ "BitString" , XMLIDs.XMLBitString},
			{ "BlockNumber" , XMLIDs.XMLBlockNumber},
			{ "BlockNumberAccess" , XMLIDs.XMLBlockNumberAccess},
			{ "BlockTransferWithAction" , XMLIDs.XMLBlockTransferWithAction},
			{ "BlockTransferWithGet" , XMLIDs.XMLBlockTransferWithGet},
			{ "BlockTransferWithGetOrRead" , XMLIDs.XMLBlockTransferWithGetOrRead},
			{ "BlockTransferWithSet" , XMLIDs.XMLBlockTransferWithSet},
			{ "BlockTransferWithSetOrWrite" , XMLIDs.XMLBlockTransferWithSetOrWrite},
			{ "Boolean" , XMLIDs.XMLBoolean},
			{ "CalledAPTitle" , XMLIDs.XMLCalledAPTitle},
			{ "CallingAPTitle" , XMLIDs.XMLCallingAPTitle},
			{ "CallingAuthenticationValue" , XMLIDs.XMLCallingAuthenticationValue},
			{ "ClassId" , XMLIDs.XMLClassId},
			{ "ConfirmedServiceError" , XMLIDs.XMLConfirmedServiceError},
			{ "ConformanceBit" , XMLIDs.XMLConformanceBit},
			{ "CurrentTime" , XMLIDs.XMLCurrentTime},
			{ "Data" , XMLIDs.XMLData},
			{ "DataAccessError" , XMLIDs.XMLDataAccessError},
			{ "DataAccessResult" , XMLIDs.XMLDataAccessResult},
			{ "DataBlock" , XMLIDs.XMLDataBlock},
			{ "DataBlockNumberInvalid" , XMLIDs.XMLDataBlockNumberInvalid},
			{ "DataBlockResult" , XMLIDs.XMLDataBlockResult},
			{ "DataBlockUnavailable" , XMLIDs.XMLDataBlockUnavailable},
			{ "DataSetNotReady" , XMLIDs.XMLDataSetNotReady},
			{ "DatasetSizeTooLarge" , XMLIDs.XMLDatasetSizeTooLarge},
			{ "Date" , XMLIDs.XMLDate},
			{ "DateTime" , XMLIDs.XMLDateTime},
			{ "DecipheringError" , XMLIDs.XMLDecipheringError},
			{ "DedicatedKey" , XMLIDs.XMLDedicatedKey},
			{ "Definition" , XMLIDs.XMLDefinition},
			{ "DlmsVersionTooLow" , XMLIDs.XMLDlmsVersionTooLow},
			{ "DontCare" , XMLIDs.XMLDontCare},
			{ "DoubleLong" , XMLIDs.XMLDoubleLong},
			{ "DoubleLongUnsigned" , XMLIDs.XMLDoubleLongUnsigned},
			{ "Enum" , XMLIDs.XMLEnum},
			{ "EventNotification" , XMLIDs.XMLEventNotification},
			{ "EventNotificationRequest" , XMLIDs.XMLEventNotificationRequest},
			{ "ExceptionResponse" , XMLIDs.XMLExceptionResponse},
			{ "Float32" , XMLIDs.XMLFloat32},
			{ "Float64" , XMLIDs.XMLFloat64},
			{ "FloatingPoint" , XMLIDs.XMLFloatingPoint},
			{ "Get" , XMLIDs.XMLGet},
			{ "GetRequest" , XMLIDs.XMLGetRequest},
			{ "GetRequestForNextDataBlock" , XMLIDs.XMLGetRequestForNextDataBlock},
			{ "GetRequestNormal" , XMLIDs.XMLGetRequestNormal},
			{ "GetRequestWithList" , XMLIDs.XMLGetRequestWithList},
			{ "GetResponse" , XMLIDs.XMLGetResponse},
			{ "GetResponseWithList" , XMLIDs.XMLGetResponseWithList},
			{ "GetResponsenormal" , XMLIDs.XMLGetResponsenormal},
			{ "GetResponsewithDataBlock" , XMLIDs.XMLGetResponsewithDataBlock},
			{ "HardwareFault" , XMLIDs.XMLHardwareFault},
			{ "HardwareResource" , XMLIDs.XMLHardwareResource},
			{ "Ignore" , XMLIDs.XMLIgnore},
			{ "IncompatibleConformance" , XMLIDs.XMLIncompatibleConformance},
			{ "InformationReport" , XMLIDs.XMLInformationReport},
			{ "InformationReportRequest" , XMLIDs.XMLInformationReportRequest},
			{ "Initiate" , XMLIDs.XMLInitiate},
			{ "InitiateRequest" , XMLIDs.XMLInitiateRequest},
			{ "InitiateResponse" , XMLIDs.XMLInitiateResponse},
			{ "InstanceId" , XMLIDs.XMLInstanceId},
			{ "Integer" , XMLIDs.XMLInteger},
			{ "InterpretationFailure" , XMLIDs.XMLInterpretationFailure},
			{ "InvokeIdAndPriority" , XMLIDs.XMLInvokeIdAndPriority},
			{ "LastBlock" , XMLIDs.XMLLastBlock},
			{ "ListOfData" , XMLIDs.XMLListOfData},
			{ "ListOfSingleActionResponse" , XMLIDs.XMLListOfSingleActionResponse},
			{ "ListOfVariableAccessSpecification" , XMLIDs.XMLListOfVariableAccessSpecification},
			{ "LoadDataSet" , XMLIDs.XMLLoadDataSet},
			{ "LoadingDataSet" , XMLIDs.XMLLoadingDataSet},
			{ "Long" , XMLIDs.XMLLong},
			{ "Long64" , XMLIDs.XMLLong64},
			{ "Long64Unsigned" , XMLIDs.XMLLong64Unsigned},
			{ "LongActionAborted" , XMLIDs.XMLLongActionAborted},
			{ "LongGetOrReadAborted" , XMLIDs.XMLLongGetOrReadAborted},
			{ "LongSetOrWriteAborted" , XMLIDs.XMLLongSetOrWriteAborted},
			{ "LongUnsigned" , XMLIDs.XMLLongUnsigned},
			{ "MassStorageUnavailable" , XMLIDs.XMLMassStorageUnavailable},
			{ "MechanismName" , XMLIDs.XMLMechanismName},
			{ "MemoryUnavailable" , XMLIDs.XMLMemoryUnavailable},
			{ "MethodDescriptor" , XMLIDs.XMLMethodDescriptor},
			{ "MethodDescriptorList" , XMLIDs.XMLMethodDescriptorList},
			{ "MethodId" , XMLIDs.XMLMethodId},
			{ "MethodInvocationParameters" , XMLIDs.XMLMethodInvocationParameters},
			{ "MultipleReferences" , XMLIDs.XMLMultipleReferences},
			{ "Name" , XMLIDs.XMLName},
			{ "NegotiatedConformance" , XMLIDs.XMLNegotiatedConformance},
			{ "NegotiatedDlmsVersionNumber" , XMLIDs.XMLNegotiatedDlmsVersionNumber},
			{ "NegotiatedMaxPduSize" , XMLIDs.XMLNegotiatedMaxPduSize},
			{ "NegotiatedQualityOfService" , XMLIDs.XMLNegotiatedQualityOfService},
			{ "NoDlmsContext" , XMLIDs.XMLNoDlmsContext},
			{ "NoLongActionInProgress" , XMLIDs.XMLNoLongActionInProgress},
			{ "NoLongGetOrReadInProgress" , XMLIDs.XMLNoLongGetOrReadInProgress},
			{ "NoLongSetOrWriteInProgress" , XMLIDs.XMLNoLongSetOrWriteInProgress},
			{ "NoRemoteControl" , XMLIDs.XMLNoRemoteControl},
			{ "Normal" , XMLIDs.XMLNormal},
			{ "NotAwaitedSegment" , XMLIDs.XMLNotAwaitedSegment},
			{ "NotFinished" , XMLIDs.XMLNotFinished},
			{ "NotLoadable" , XMLIDs.XMLNotLoadable},
			{ "NullData" , XMLIDs.XMLNullData},
			{ "ObjectAccessInvalid" , XMLIDs.XMLObjectAccessInvalid},
			{ "ObjectAttributeInconsistent" , XMLIDs.XMLObjectAttributeInconsistent},
			{ "ObjectClassInconsistent" , XMLIDs.XMLObjectClassInconsistent},
			{ "ObjectUnavailable" , XMLIDs.XMLObjectUnavailable},
			{ "ObjectUndefined" , XMLIDs.XMLObjectUndefined},
			{ "OctetString" , XMLIDs.XMLOctetString},
			{ "OperationNotPossible" , XMLIDs.XMLOperationNotPossible},
			{ "Other" , XMLIDs.XMLOther},
			{ "OtherError" , XMLIDs.XMLOtherError},
			{ "OtherReason" , XMLIDs.XMLOtherReason},
			{ "OtherResourceUnavailable" , XMLIDs.XMLOtherResourceUnavailable},
			{ "PBlock" , XMLIDs.XMLPBlock},
			{ "Parameter" , XMLIDs.XMLParameter},
			{ "ParameterisedAccess" , XMLIDs.XMLParameterisedAccess},
			{ "ParametrizedAccess" , XMLIDs.XMLParametrizedAccess},
			{ "PduSize" , XMLIDs.XMLPduSize},
			{ "PduSizeTooShort" , XMLIDs.XMLPduSizeTooShort},
			{ "PrimitiveOutOfSequence" , XMLIDs.XMLPrimitiveOutOfSequence},
			{ "PriorityMgmtSupported" , XMLIDs.XMLPriorityMgmtSupported},
			{ "ProcessorResourceUnavailable" , XMLIDs.XMLProcessorResourceUnavailable},
			{ "ProposedConformance" , XMLIDs.XMLProposedConformance},
			{ "ProposedDlmsVersionNumber" , XMLIDs.XMLProposedDlmsVersionNumber},
			{ "ProposedMaxPduSize" , XMLIDs.XMLProposedMaxPduSize},
			{ "ProposedQualityOfService" , XMLIDs.XMLProposedQualityOfService},
			{ "ProtocolVersion" , XMLIDs.XMLProtocolVersion},
			{ "ProviderCommunicationError" , XMLIDs.XMLProviderCommunicationError},
			{ "Qty" , XMLIDs.XMLQty},
			{ "RawData" , XMLIDs.XMLRawData},
			{ "Read" , XMLIDs.XMLRead},
			{ "ReadDataBlockAccess" , XMLIDs.XMLReadDataBlockAccess},
			{ "ReadRequest" , XMLIDs.XMLReadRequest},
			{ "ReadResponse" , XMLIDs.XMLReadResponse},
			{ "ReadWriteDenied" , XMLIDs.XMLReadWriteDenied},
			{ "Reason" , XMLIDs.XMLReason},
			{ "RefusedByTheVDEHandler" , XMLIDs.XMLRefusedByTheVDEHandler},
			{ "ReleaseRequest" , XMLIDs.XMLReleaseRequest},
			{ "ReleaseResponse" , XMLIDs.XMLReleaseResponse},
			{ "Reserved0" , XMLIDs.XMLReserved0},
			{ "Reserved1" , XMLIDs.XMLReserved1},
			{ "Reserved16" , XMLIDs.XMLReserved16},
			{ "Reserved17" , XMLIDs.XMLReserved17},
			{ "Reserved2" , XMLIDs.XMLReserved2},
			{ "Reserved5" , XMLIDs.XMLReserved5},
			{ "Reserved6" , XMLIDs.XMLReserved6},
			{ "ResponderACSERequirement" , XMLIDs.XMLResponderACSERequirement},
			{ "RespondingAPTitle" , XMLIDs.XMLRespondingAPTitle},
			{ "RespondingAuthenticationValue" , XMLIDs.XMLRespondingAuthenticationValue},
			{ "ResponseAllowed" , XMLIDs.XMLResponseAllowed},
			{ "Result" , XMLIDs.XMLResult},
			{ "ResultSourceDiagnostic" , XMLIDs.XMLResultSourceDiagnostic},
			{ "ReturnParameters" , XMLIDs.XMLReturnParameters},
			{ "ScopeOfAccessViolated" , XMLIDs.XMLScopeOfAccessViolated},
			{ "SelectiveAccess" , XMLIDs.XMLSelectiveAccess},
			{ "Selector" , XMLIDs.XMLSelector},
			{ "SenderACSERequirements" , XMLIDs.XMLSenderACSERequirements},
			{ "Service" , XMLIDs.XMLService},
			{ "ServiceError" , XMLIDs.XMLServiceError},
			{ "ServiceNotAllowed" , XMLIDs.XMLServiceNotAllowed},
			{ "ServiceNotSupported" , XMLIDs.XMLServiceNotSupported},
			{ "ServiceUnknown" , XMLIDs.XMLServiceUnknown},
			{ "ServiceUnsupported" , XMLIDs.XMLServiceUnsupported},
			{ "Set" , XMLIDs.XMLSet},
			{ "SetRequest" , XMLIDs.XMLSetRequest},
			{ "SetRequestNormal" , XMLIDs.XMLSetRequestNormal},
			{ "SetRequestNormalWithList" , XMLIDs.XMLSetRequestNormalWithList},
			{ "SetRequestWithDataBlock" , XMLIDs.XMLSetRequestWithDataBlock},
			{ "SetRequestWithFirstDataBlock" , XMLIDs.XMLSetRequestWithFirstDataBlock},
			{ "SetRequestWithListAndWithFirstDatablock" , XMLIDs.XMLSetRequestWithListAndWithFirstDatablock},
			{ "SetResponse" , XMLIDs.XMLSetResponse},
			{ "SetResponseForDataBlock" , XMLIDs.XMLSetResponseForDataBlock},
			{ "SetResponseForLastDataBlock" , XMLIDs.XMLSetResponseForLastDataBlock},
			{ "SetResponseForLastDataBlockWithList" , XMLIDs.XMLSetResponseForLastDataBlockWithList},
			{ "SetResponseNormal" , XMLIDs.XMLSetResponseNormal},
			{ "SetResponseWithList" , XMLIDs.XMLSetResponseWithList},
			{ "StateError" , XMLIDs.XMLStateError},
			{ "StatusInoperable" , XMLIDs.XMLStatusInoperable},
			{ "StatusNochange" , XMLIDs.XMLStatusNochange},
			{ "StorageFailure" , XMLIDs.XMLStorageFailure},
			{ "Structure" , XMLIDs.XMLStructure},
			{ "Success" , XMLIDs.XMLSuccess},
			{ "Task" , XMLIDs.XMLTask},
			{ "TemporaryFailure" , XMLIDs.XMLTemporaryFailure},
			{ "TiRunning" , XMLIDs.XMLTiRunning},
			{ "TiStopped" , XMLIDs.XMLTiStopped},
			{ "TiUnusable" , XMLIDs.XMLTiUnusable},
			{ "Time" , XMLIDs.XMLTime},
			{ "TimeElapsed" , XMLIDs.XMLTimeElapsed},
			{ "TypeUnmatched" , XMLIDs.XMLTypeUnmatched},
			{ "UnconfirmedWrite" , XMLIDs.XMLUnconfirmedWrite},
			{ "UnconfirmedWriteRequest" , XMLIDs.XMLUnconfirmedWriteRequest},
			{ "Unsigned" , XMLIDs.XMLUnsigned},
			{ "Urgent" , XMLIDs.XMLUrgent},
			{ "UserDefined" , XMLIDs.XMLUserDefined},
			{ "UserInformation" , XMLIDs.XMLUserInformation},
			{ "VaaName" , XMLIDs.XMLVaaName},
			{ "Value" , XMLIDs.XMLValue},
			{ "ValueList" , XMLIDs.XMLValueList},
			{ "VariableName" , XMLIDs.XMLVariableName},
			{ "VdeStateError" , XMLIDs.XMLVdeStateError},
			{ "VisibleString" , XMLIDs.XMLVisibleString},
			{ "Write" , XMLIDs.XMLWrite},
			{ "WriteDataBlockAccess" , XMLIDs.XMLWriteDataBlockAccess},
			{ "WriteRequest" , XMLIDs.XMLWriteRequest},
			{ "WriteResponse" , XMLIDs.XMLWriteResponse},
			{ "glo_ActionRequest" , XMLIDs.XMLglo_ActionRequest},
			{ "glo_ActionResponse" , XMLIDs.XMLglo_ActionResponse},
			{ "glo_ConfirmedServiceError" , XMLIDs.XMLglo_ConfirmedServiceError},
			{ "glo_GetRequest" , XMLIDs.XMLglo_GetRequest},
			{ "glo_GetResponse" , XMLIDs.XMLglo_GetResponse},
			{ "glo_InitiateRequest" , XMLIDs.XMLglo_InitiateRequest},
			{ "glo_InitiateResponse" , XMLIDs.XMLglo_InitiateResponse},
			{ "glo_ReadRequest" , XMLIDs.XMLglo_ReadRequest},
			{ "glo_ReadResponse" , XMLIDs.XMLglo_ReadResponse},
			{ "glo_SetRequest" , XMLIDs.XMLglo_SetRequest},
			{ "glo_SetResponse" , XMLIDs.XMLglo_SetResponse},
			{ "glo_WriteRequest" , XMLIDs.XMLglo_WriteRequest},
			{ "glo_WriteResponse" , XMLIDs.XMLglo_WriteResponse},
		};
	}
}
