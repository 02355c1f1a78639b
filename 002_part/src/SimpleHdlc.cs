using System;

namespace DrariNix.EzHdlc
{
    /// <summary>
    /// HDLC protocol
    /// </summary>
    /// <remarks>
    /// Methods : Connect, Disconnect, Poll, SendReceive
    /// Callback : sent and received stream parameter
    /// The stream.Read is stopped by a timeout.
    /// Set the stream.ReadTimeout to 500 msec
    /// </remarks>
    public class HDLCProtocol
    {
        /// <summary>
        /// Window sizes are parsed from the UA frame and stored, but the exchange loop never reads
        /// them, so only one unacknowledged frame is ever sent.
        /// </summary>
        const int               DefaultWindowSize = 1;
        /// <summary>
        /// Fallback information field length in bytes, used when the UA reply omits a length
        /// parameter.
        /// </summary>
        const int               DefaultInfoFieldLength = 128;

        /// <summary>
        /// Parameter identifiers that may appear in the UA information field, each followed by a
        /// length-prefixed integer read by ReadDataInteger.
        /// </summary>
        enum UAInfoFields
        {
            maxInfoFieldLengthReceive = 5,
            maxInfoFieldLengthTransmit = 6,
            windowSizeReceive = 7,
            windowSizeTransmit = 8,
        }

        /// <summary>
        /// Written only through the State property, except in the constructor, so the change
        /// callback does not fire for the initial NDM.
        /// </summary>
        HDLCProtocolState       state_;
        System.IO.Stream        stream_;
        uint                    maxInfoFieldLengthTransmit_;
        uint                    maxInfoFieldLengthReceive_;
        uint                    windowSizeTransmit_;
        uint                    windowSizeReceive_;
        /// <summary>
        /// Send sequence number, counted modulo 8 and reset to 0 by Connect.
        /// </summary>
        byte                    SSN_;
        /// <summary>
        /// Receive sequence number, counted modulo 8 and reset to 0 by Connect.
        /// </summary>
        byte                    RSN_;

        public SentReceivedStreamDelegate   OnSentStream { get; set; }
        public SentReceivedStreamDelegate   OnReceivedStream { get; set; }
        public StateChangeDelegate          OnStateChanged { get; set; }

        /// <summary>
        /// Sets HDLCParameters for next Connection
        /// </summary>
        /// <param name="hdlcParameters"></param>
        /// <param name="stream"></param>
        public HDLCProtocol(HDLCParameters hdlcParameters, System.IO.Stream stream)
        {
            state_ = HDLCProtocolState.NDM;
            stream_ = stream;
            // The local and remote addresses are built once here and reused for every frame this
            // instance sends.
            LocalAddress = new Frame.FrameAddress(hdlcParameters.ClientMACAddress, 0, 1);
            RemoteAddress = new Frame.FrameAddress(hdlcParameters.ServerUpperMACAddressValue, hdlcParameters.ServerLowerMACAddressValue, hdlcParameters.ServerAddressSize);
            OnSentStream = hdlcParameters.SentStreamCallback;
            OnReceivedStream = hdlcParameters.ReceivedStreamCallBack;
            OnStateChanged = hdlcParameters.StateChangeCallBack;
        }

        byte[]                  LLCRequestPrefix_ = { 0xE6, 0xE6, 0xFF };
        /// <summary>
        /// Every reassembled response must begin with these three bytes, which SendReceive checks
        /// and then strips.
        /// </summary>
        byte[]                  LLCResponsePrefix_ = { 0xE6, 0xE7, 0x00 };

        Frame.FrameAddress      LocalAddress { get; set; }
        Frame.FrameAddress      RemoteAddress { get; set; }

        /// <summary>
        /// current state of the protocol
        /// </summary>
        public HDLCProtocolState    State
        {
            get { return state_; }
            private set
            {
                if (state_ != value)
                {
                    state_ = value;
                    if (OnStateChanged != null)
                    {
                        // Called only when the state actually changes, so repeated assignments of
                        // the same state stay silent.
                        OnStateChanged(state_);
                    }
                }
            }
        }

        /// <summary>
        /// Connect the protocol from the client
        /// </summary>
        public void Connect()
        {
            Frame snrm = new Frame();
            System.IO.MemoryStream received = new System.IO.MemoryStream();

            snrm.Kind = Frame.FrameKind.SNRM;
            snrm.SrcAddress = LocalAddress;
            snrm.DstAddress = RemoteAddress;
            snrm.PollFinal = true;
            // The SNRM is sent with the poll bit set, so exactly one reply frame is read back.
            SendReceiveBytes(snrm.GetPDUByteStream(), received);
            if (received.Length == 0)
                ThrowHDLCException("No response to SNRM");
            // GetBuffer is safe here because SendReceiveBytes trims the capacity to the received
            // length.
            snrm.SetFromPduByteStr(received.GetBuffer());

            if (snrm.Kind == Frame.FrameKind.UA)
            {
                // Defaults are restored before parsing, so any parameter the server leaves out
                // keeps its default rather than a value from an earlier connection.
                maxInfoFieldLengthTransmit_ = DefaultInfoFieldLength;
                maxInfoFieldLengthReceive_ = DefaultInfoFieldLength;
                windowSizeTransmit_ = DefaultWindowSize;
                windowSizeReceive_ = DefaultWindowSize;
                if (snrm.Data != null)
                {
                    // The parameter list starts after a three-byte header, and each entry is an
                    // identifier byte followed by a length-prefixed value.
                    snrm.Data.Position = 3;                 //skip the format indicator
                    while (snrm.Data.Position < snrm.Data.Length)
                    {
                        switch ((UAInfoFields)snrm.Data.ReadByte())
                        {
                            case UAInfoFields.maxInfoFieldLengthReceive:
                                maxInfoFieldLengthReceive_ = ReadDataInteger(snrm.Data);
                                break;
                            case UAInfoFields.maxInfoFieldLengthTransmit:
                                maxInfoFieldLengthTransmit_ = ReadDataInteger(snrm.Data);
                                break;
                            case UAInfoFields.windowSizeReceive:
                                windowSizeReceive_ = ReadDataInteger(snrm.Data);
                                break;
                            case UAInfoFields.windowSizeTransmit:
                                windowSizeTransmit_ = ReadDataInteger(snrm.Data);
                                break;
                            default:
                                // Any identifier outside the four known ones aborts the connect,
                                // so the state stays unchanged.
                                ThrowHDLCException("Illegal UA data");
                                break;
                        }
                    }
                }
                // Sequence numbers restart at zero on every successful connect, as both sides
                // expect after a UA.
                RSN_ = 0;
                SSN_ = 0;
                // NRM is entered only after a UA has been parsed without error.
                State = HDLCProtocolState.NRM;
            }
            else
                ThrowHDLCException("Unexpected response to SNRM frame");
        }

        /// <summary>
        /// Disconnect the protocol from the client
        /// </summary>
        public void Disconnect()
        {
            Frame disc = new Frame();
            System.IO.MemoryStream received = new System.IO.MemoryStream();

            disc.Kind = Frame.FrameKind.DISC;
            disc.SrcAddress = LocalAddress;
            disc.DstAddress = RemoteAddress;
            disc.PollFinal = true;
            SendReceiveBytes(disc.GetPDUByteStream(), received);
            // The state drops to NDM whatever the reply is, including no reply at all.
            State = HDLCProtocolState.NDM;
        }

        /// <summary>
        /// Polls the HDLC protocol
        /// </summary>
        public void Poll()
        {
            // Sends an RR with the current sequence numbers only to check that the server answers;
            // the reply's content is not parsed and no counter changes.
            Frame heartBeat = new Frame();
            System.IO.MemoryStream received = new System.IO.MemoryStream();

            heartBeat.Kind = Frame.FrameKind.RR;
            heartBeat.Segmented = false;
            heartBeat.SrcAddress = LocalAddress;
            heartBeat.DstAddress = RemoteAddress;
            heartBeat.RSequenceNr = RSN_;
            heartBeat.SSequenceNr = SSN_;
            heartBeat.PollFinal = true;
            SendReceiveBytes(heartBeat.GetPDUByteStream(), received);
            if (received.Length == 0)
                ThrowHDLCException("No response to RR");
        }

        /// <summary>
        /// Sends and Receives data via HDLC protocol
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public System.IO.MemoryStream SendReceive(byte[] data)
        {
            // A fresh stream is passed by ref because the private overload swaps in a new stream
            // with the LLC prefix removed.
            System.IO.MemoryStream response = new System.IO.MemoryStream();
            SendReceive(data, ref response);
            return response;
        }


        /// <summary>
        /// Sends and receives data via HDLC protocol
        /// One Request to several responses possible
        /// </summary>
        /// <param name="outData"></param>
        /// <param name="inData"></param>
        void SendReceive(byte[] outData, ref System.IO.MemoryStream inData)
        {
            // Index of the next outData byte to send; it doubles as the test for whether the whole
            // request has gone out.
            int                 i;
            Frame               requestFrame = new Frame();
            Frame               responseFrame = new Frame();
            bool                dataRequestAcknowledged;
            bool                responseComplete;
            System.IO.MemoryStream   received = new System.IO.MemoryStream();

            i = 0;
            // Starts as true so the first pass sends data; an RNR reply sets it to false, and an
            // RR reply sets it back to true.
            dataRequestAcknowledged = true;
            responseComplete = false;
            do
            {
                if (dataRequestAcknowledged)            //Send chunk of data to server
                {
                    if (i < outData.Length)
                    {
                        requestFrame.Kind = Frame.FrameKind.I;
                        requestFrame.SrcAddress = LocalAddress;
                        requestFrame.DstAddress = RemoteAddress;
                        requestFrame.RSequenceNr = RSN_;
                        requestFrame.SSequenceNr = SSN_;
                        requestFrame.PollFinal = true;
                        // The first frame carries the LLC prefix, so it holds three fewer payload
                        // bytes; with a field length of 128, a 300-byte request is split into 125,
                        // 128 and 47 bytes, marked segmented, segmented and not segmented.
                        if (i == 0)                     //first chunk of data
                        {
                            requestFrame.Data = new System.IO.MemoryStream();
                            requestFrame.Data.Write(LLCRequestPrefix_, 0, LLCRequestPrefix_.Length);
                            requestFrame.Data.GetBuffer()[2] = 0;
                        }
                        else
                        {
                            requestFrame.Data.SetLength(0);
                        }
                        // The prefix counts toward the field limit, because the test uses
                        // Data.Length and not the number of payload bytes copied.
                        while (i < outData.Length && requestFrame.Data.Length < maxInfoFieldLengthTransmit_)
                        {
                            requestFrame.Data.WriteByte(outData[i++]);
                        }
                        requestFrame.Segmented = (outData.Length - i) > 0;
                        // The frame was already stamped with the old SSN_ above, so after this
                        // increment SSN_ holds the number the server's acknowledgement must carry.
                        if (SSN_ == 7)
                            SSN_ = 0;
                        else
                            SSN_++;
                        SendReceiveBytes(requestFrame.GetPDUByteStream(), received);
                    }
                    else                                //already all outData
                    {
                        // The whole request has gone out, so RR frames ask the server for the next
                        // part of its response.
                        requestFrame.Kind = Frame.FrameKind.RR;
                        requestFrame.Segmented = false;
                        requestFrame.SrcAddress = LocalAddress;
                        requestFrame.DstAddress = RemoteAddress;
                        requestFrame.RSequenceNr = RSN_;
                        requestFrame.SSequenceNr = SSN_;
                        requestFrame.PollFinal = true;
                        requestFrame.Data = null;
                        SendReceiveBytes(requestFrame.GetPDUByteStream(), received);
                    }
                }
                else                                    //receive for data finished -> send RR
                {
                    requestFrame.Kind = Frame.FrameKind.RR;
                    requestFrame.Segmented = false;
                    requestFrame.SrcAddress = LocalAddress;
                    requestFrame.DstAddress = RemoteAddress;
                    requestFrame.RSequenceNr = RSN_;
                    requestFrame.SSequenceNr = SSN_;
                    requestFrame.PollFinal = true;
                    requestFrame.Data = null;
                    SendReceiveBytes(requestFrame.GetPDUByteStream(), received);
                }
                // An empty buffer means a timeout or end of stream in SendReceiveBytes, so the
                // exchange is abandoned.
                if (received.Length == 0)
                    ThrowHDLCException("no response");
                responseFrame.SetFromPduByteStr(received.GetBuffer());
                switch (responseFrame.Kind)
                {
                    case Frame.FrameKind.I:
                        if (i < outData.Length)
                            ThrowHDLCException("unexpected I frame");
                        // The server's send number must equal our expected receive number, and its
                        // receive number must acknowledge every frame we have sent.
                        if (responseFrame.SSequenceNr != RSN_)
                            ThrowHDLCException("IS synch lost");
                        if (responseFrame.RSequenceNr != SSN_)
                            ThrowHDLCException("IR synch lost");
                        if (RSN_ == 7)
                            RSN_ = 0;
                        else
                            RSN_++;
                        // Segments are appended in order, so the LLC prefix from the first
                        // response segment ends up at the front of inData.
                        inData.Write(responseFrame.Data.GetBuffer(), 0, (int)responseFrame.Data.Length);
                        responseComplete = !responseFrame.Segmented;
                        break;
                    case Frame.FrameKind.RR:
                        if (responseFrame.RSequenceNr != SSN_)
                            ThrowHDLCException("RRR synch lost");
                        dataRequestAcknowledged = true;
                        break;
                    case Frame.FrameKind.RNR:
                        if (responseFrame.RSequenceNr != SSN_)
                            ThrowHDLCException("RNR synch lost");
                        dataRequestAcknowledged = false;
                        break;
                    default:
                        ThrowHDLCException("Unexpected frame kind");
                        break;
                }
            } while (!responseComplete);
            // After reassembly, the three LLC response prefix bytes must lead the data, otherwise
            // the whole response is rejected.
            if (inData.Length < LLCResponsePrefix_.Length
                || inData.GetBuffer()[0] != LLCResponsePrefix_[0]
                || inData.GetBuffer()[1] != LLCResponsePrefix_[1]
                || inData.GetBuffer()[2] != LLCResponsePrefix_[2]
                )
                ThrowHDLCException("LLC prefix missing in Response");
            // A new stream holding only the payload replaces the caller's reference, so the caller
            // never sees the prefix.
            System.IO.MemoryStream inMem = new System.IO.MemoryStream();
            inMem.Write(inData.GetBuffer(), LLCResponsePrefix_.Length, (int)inData.Length - LLCResponsePrefix_.Length);
            inData = inMem;
        }

        /// <summary>
        /// The stream read is stopped by a timeout.
        /// Set the stream.ReadTimeout to 500 msec
        /// </summary>
        /// <param name="bytesToSend"></param>
        /// <param name="bytesReceived"></param>
        void SendReceiveBytes(byte[] bytesToSend, System.IO.MemoryStream bytesReceived)
        {
            // Reads byte by byte until the frame length taken from the header has arrived, the
            // stream reports end, or a timeout fires.
            int         readValue = -1;
            bool        eos = false;
            // Unknown until the third byte arrives, so the loop keeps reading until then.
            int         readResponseLength = int.MaxValue;

            try
            {
                if (OnSentStream != null)
                    OnSentStream(bytesToSend);
                stream_.Write(bytesToSend, 0, bytesToSend.Length);
                // The buffer is cleared so that a reused stream never keeps bytes from the
                // previous frame.
                bytesReceived.SetLength(0);
                while (!eos && bytesReceived.Length < readResponseLength)
                {
                    readValue = stream_.ReadByte();
                    eos = readValue == -1;
                    if (!eos)
                    {
                        bytesReceived.WriteByte((byte)readValue);
                        // Once three bytes are in, the first is skipped, the low three bits of the
                        // second and all of the third give an 11-bit length, and 2 is added for
                        // the bytes that length leaves out; for 7E A0 1E that is 0 + 30 + 2 = 32
                        // bytes.
                        if (bytesReceived.Length == 3)      //determine frame length
                        {
                            bytesReceived.Position = 0;     //skip the format indicator high
                            bytesReceived.ReadByte();
                            readResponseLength = ((bytesReceived.ReadByte() & 0x07) << 8) + (bytesReceived.ReadByte() & 255) + 2;
                        }
                    }
                    else
                    {
                        // End of stream throws away a partial frame, so callers see only complete
                        // frames or nothing.
                        bytesReceived.SetLength(0);
                    }
                }
            }
            catch (System.TimeoutException)
            {
                // A read timeout is turned into an empty result and is not rethrown; callers
                // decide whether empty is an error.
                bytesReceived.SetLength(0);
            }
            // Shrinking the capacity makes GetBuffer return an array exactly as long as the frame,
            // which the callback and the Frame parsing depend on.
            bytesReceived.Capacity = (int)bytesReceived.Length;
            if (OnReceivedStream != null && bytesReceived.Length != 0)
                OnReceivedStream(bytesReceived.GetBuffer());
        }

        void ThrowHDLCException(string message)
        {
            throw new EzHdlcException(message, EzHdlcExceptionKind.HDLC);
        }

        /// <summary>
        /// Reads a length byte of 1, 2 or 4 followed by that many big-endian bytes; for 02 00 80 it
        /// returns 128. Any other length byte returns 0 and consumes nothing more, so later parsing
        /// continues from the wrong position.
        /// </summary>
        uint ReadDataInteger(System.IO.MemoryStream s)
        {
            int     value = 0;

            switch (s.ReadByte())
            {
                case 1:         //byte
                    value = s.ReadByte();
                    break;
                case 2:         //word
                    value = (s.ReadByte() << 8) + s.ReadByte();
                    break;
                case 4:         //dword
                    value = (s.ReadByte() << 24) + (s.ReadByte() << 16) + (s.ReadByte() << 8) + s.ReadByte();
                    break;
            }
            // A 4-byte value with the top bit set overflows int to a negative number, and the cast
            // gives back the original unsigned bit pattern.
            return (uint)value;
        }
    }

    /// <summary>
    /// EzHdlcException
    /// EzHdlc specific exception
    /// </summary>
    public class EzHdlcException : System.Exception
    {
        /// <summary>
        /// Kind of Exception
        /// </summary>
        public EzHdlcExceptionKind      Kind { get; private set; }

        /// <summary>
        /// General Exception with Message and Kind = Other
        /// </summary>
        /// <param name="message"></param>
        public EzHdlcException(string message) : base(message)
        {
            // Exceptions built from a message alone get the Other kind, while protocol errors
            // raised by HDLCProtocol use the HDLC kind.
            Kind = EzHdlcExceptionKind.Other;
        }

        /// <summary>
        /// General Exception with Message and specific Kind
        /// </summary>
        /// <param name="message"></param>
        /// <param name="kind"></param>
        public EzHdlcException(string message, EzHdlcExceptionKind kind) : base(message)
        {
            Kind = kind;
        }
    }

    /// <summary>
    /// Utils class
    /// </summary>
    public class Utils
    {
        //Converts string to byte[]'s
        /// <summary>
        /// hexString to byte array conversion
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] HexStringToBytes(string s)
        {
            // Each byte needs two hex digits, so an odd length is rejected before any conversion.
            if ((s.Length & 1) == 1)
            {
                throw new ArgumentException("The length of the string must be a multiple of 2.", "s");
            }
            byte[] arr = new byte[s.Length >> 1];
            for (int i = 0; i < s.Length; i+=2)
            {
                // Upper-casing lets lowercase digits match the uppercase lookup table, and a
                // character that is not a hex digit gives -1.
                int d1 = hexDigitChars.IndexOf(Char.ToUpper(s[i + 0]));
                int d2 = hexDigitChars.IndexOf(Char.ToUpper(s[i + 1]));
                if (d1 == -1 || d2 == -1)
                    throw new ArgumentException("Invalid digit.", "s");
                // The first digit fills the high four bits; for "A5" that is 10 << 4 | 5 = 165.
                arr[i >> 1] = (byte)((d1 << 4) | d2);
            }
            return arr;
        }

        /// <summary>
        /// byte array to hex-string conversion
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string BytesToHexString(byte[] bytes)
        {
            // BitConverter produces dash-separated uppercase pairs such as "0A-FF", and removing
            // the dashes gives "0AFF", which HexStringToBytes reads back into the same bytes.
            return System.BitConverter.ToString(bytes).Replace("-", "");
        }

        private static readonly string hexDigitChars = "0123456789ABCDEF";
    }
}
