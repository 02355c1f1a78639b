using System;

namespace DrariNix.EzHdlc 
{
    /// <summary>
    /// Definition of EzHdlcExceptionKind
    /// </summary>
    public enum EzHdlcExceptionKind 
    { 
        HDLC,                              //HDLC protocol related
        Frame,                             //Frame decoding
        Trial,                             //Trial mode related
        Other,                             //Other
    }

    /// <summary>
    /// HDLC parameter
    /// </summary>
    public struct HDLCParameters
    {
        /// <summary>
        /// Default parameterization value 0x0103
        /// </summary>
        public UInt16   ClientMACAddress;
        /// <summary>
        /// Default parameterization value =2
        /// </summary>
        public int      ServerAddressSize;         
        /// <summary>
        /// Default parameterization value 0x0001
        /// </summary>
        public UInt16   ServerUpperMACAddressValue;
        /// <summary>
        /// Default parameterization value 0x0064
        /// </summary>
        public UInt16   ServerLowerMACAddressValue;
        //each time there is an action on the stream aka, send or receive, a callback can be triggered.
        public SentReceivedStreamDelegate   SentStreamCallback;
        public SentReceivedStreamDelegate   ReceivedStreamCallBack;
        public StateChangeDelegate          StateChangeCallBack;
    }

    /// <summary>
    /// HDLC protocol state machine.
    /// </summary>
    public enum HDLCProtocolState { 
        NDM,
        NRM
    }

    /// <summary>
    /// Stream notifier with stream parameter
    /// </summary>
    /// <param name="stream"></param>
    public delegate void SentReceivedStreamDelegate(byte[] stream);

    /// <summary>
    /// HDLC protocol state change callback
    /// </summary>
    /// <param name="state"></param>
    public delegate void StateChangeDelegate(HDLCProtocolState state);
}
