/*
 * Root of every PDU element class. Each element holds the xmlId that names its XML element and
 * must be able to write itself both to a PDU stream and to XML text. The constants give tags,
 * sizes and conformance bit numbers as plain ints.
 */
namespace DrariNix.XmlPdu.Infra
{
    public abstract class CosemPduBase
    {
       
        public int xmlId;

        // the tags and sizes the generated classes use unqualified
        public const int _ObjectName_Tag = 2;
        public const int _ParametrisedAccess_Tag = 4;
        public const int _BlockNumberAccess_Tag = 5;
        public const int _ReadDataBlockAccess_Tag = 6;
        public const int _WriteDataBlockAccess_Tag = 7;
        public const int _ReleaseResponseReason_Tag = 1, _Enum_size = 1, conformance_size = 24;
        // conformance bit numbers
        public const int _Conformance_Reserved0 = 0, _Conformance_Reserved1 = 1, _Conformance_Reserved2 = 2, _Conformance_Read = 3;
        public const int _Conformance_Write = 4, _Conformance_UnconfirmedWrite = 5, _Conformance_Reserved5 = 6, _Conformance_Reserved6 = 7;
        public const int _Conformance_Attribute0SupportedWithSet = 8, _Conformance_PriorityMgmtSupported = 9;
        /// <summary>
        /// Several names share a number, such as 10 for Attribute0SupportedWithGet and
        /// Attribute0Supported, so a switch over these constants cannot list both aliases as cases.
        /// </summary>
        public const int _Conformance_Attribute0SupportedWithGet = 10, _Conformance_Attribute0Supported = 10;
        public const int _Conformance_BlockTransferWithGetOrRead = 11, _Conformance_BlockTransferWithGet = 11;
        public const int _Conformance_BlockTransferWithSetOrWrite = 12, _Conformance_BlockTransferWithSet = 12;
        public const int _Conformance_BlockTransferWithAction = 13, _Conformance_MultipleReferences = 14, _Conformance_InformationReport = 15;
        public const int _Conformance_Reserved16 = 16, _Conformance_Reserved17 = 17, _Conformance_ParametrizedAccess = 18, _Conformance_Get = 19;
        public const int _Conformance_Set = 20, _Conformance_SelectiveAccess = 21, _Conformance_EventNotification = 22, _Conformance_Action = 23;
    
        /// <summary>
        /// Writes only the element's own content; the composite classes call this on their children
        /// in field order to build the PDU.
        /// </summary>
        public abstract void ToPdu(PduOutputStream pdu);
        
        public abstract void ToXml(XmlStringBuffer xml);
    }
}
