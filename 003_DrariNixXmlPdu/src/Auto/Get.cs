namespace DrariNix.XmlPdu.Auto { 

	// The names this generation of the generated files gives the ids of XMLIDs.
	public static class Get {
		public static class Tag {
			public const int Choice = XMLIDs.XMLIgnore;	// no element of its own
			public const int VariableAccessSpecification = XMLIDs.XML_VariableAccessSpecification;
			public const int Access = XMLIDs.XMLAccess, AccessSelection = XMLIDs.XMLAccessSelection, ApplicationReference = XMLIDs.XMLApplicationReference;
			public const int AttributeDescriptor = XMLIDs.XMLAttributeDescriptor, BlockNumber = XMLIDs.XMLBlockNumber, ClassId = XMLIDs.XMLClassId;
			public const int Data = XMLIDs.XMLData, DataAccessResult = XMLIDs.XMLDataAccessResult, Definition = XMLIDs.XMLDefinition;
			public const int HardwareResource = XMLIDs.XMLHardwareResource, Initiate = XMLIDs.XMLInitiate, InstanceId = XMLIDs.XMLInstanceId;
			public const int InvokeIdAndPriority = XMLIDs.XMLInvokeIdAndPriority, LastBlock = XMLIDs.XMLLastBlock, ListOfData = XMLIDs.XMLListOfData;
			public const int ListOfVariableAccessSpecification = XMLIDs.XMLListOfVariableAccessSpecification, LoadDataSet = XMLIDs.XMLLoadDataSet, MethodDescriptorList = XMLIDs.XMLMethodDescriptorList;
			public const int MethodId = XMLIDs.XMLMethodId, MethodInvocationParameters = XMLIDs.XMLMethodInvocationParameters, NegotiatedConformance = XMLIDs.XMLNegotiatedConformance;
			public const int NegotiatedDlmsVersionNumber = XMLIDs.XMLNegotiatedDlmsVersionNumber, NegotiatedMaxPduSize = XMLIDs.XMLNegotiatedMaxPduSize, NegotiatedQualityOfService = XMLIDs.XMLNegotiatedQualityOfService;
			public const int OtherError = XMLIDs.XMLOtherError, Service = XMLIDs.XMLService, SetRequestNormal = XMLIDs.XMLSetRequestNormal;
			public const int SetRequestNormalWithList = XMLIDs.XMLSetRequestNormalWithList, SetRequestWithDataBlock = XMLIDs.XMLSetRequestWithDataBlock, SetRequestWithFirstDataBlock = XMLIDs.XMLSetRequestWithFirstDataBlock;
			public const int SetRequestWithListAndWithFirstDatablock = XMLIDs.XMLSetRequestWithListAndWithFirstDatablock, Success = XMLIDs.XMLSuccess, Task = XMLIDs.XMLTask;
			public const int VaaName = XMLIDs.XMLVaaName, VdeStateError = XMLIDs.XMLVdeStateError;
		}

		public static class Xml {
			public const int valueAttr = XMLIDs.XMLValue, number = XMLIDs.XMLQty;
		}
	}

	// presence byte of an OPTIONAL field
	public static class TagHints {
		public const int NoAccessSelection = 0, HasAccessSelection = 1;
		public const int NoQualityService = 0, HasQualityService = 1;
	}

	public static class CommonTags {
		public const int SequenceOf = 1;	// SaveToXml: elements without an element of their own
	}
}
