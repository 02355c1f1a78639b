using System.IO;


namespace DrariNix.XmlPdu.Infra
{
/// <summary>
/// Extension of standard MemoryStream to take reading primitives from COSEMpdu. 
/// </summary>
/// 
public class PduInputStream : MemoryStream
{
    
    /// <summary>
    /// Initializes PduInputStream with the given buffer.
    /// </summary>
    /// 
    /// <param name="pdu">The PDU as byte array</param>
    public PduInputStream (byte [] pdu) : base (pdu)
    {
    }


    /// <summary>
    /// Reads next byte.
    /// </summary>
    public int Read ()
    {
        // Like MemoryStream.ReadByte, this returns -1 at end of stream instead of throwing, and
        // ValueBox.fromPdu relies on that.
        return ReadByte ();
    }
    
    /// <summary>
    /// Expects the given byte. 
    /// </summary>
    /// <param name="awaited">
    /// The awaited bytes in the PDU.
    /// </param>
    /// <exception cref="XmlPduException">
    /// In case the awaited byte doesn't occur.
    /// </exception>
    public void Expect (int awaited)
    {
        // At end of stream, -1 matches no byte, so this throws.
        int read = ReadByte ();
        if (read != awaited) {
	    throw new XmlPduException ("Illegal value " + read + " in pdu at pos. " + Position);
	}
    }
    
    /// <summary>
    /// Looks at the next byte.
    /// </summary>
    /// 
    /// <returns>
    /// Returns 0xFF if PDU is exhausted.
    /// </returns>
    public byte Inspect ()
    {
    	// A returned 0xFF at end looks the same as a real 0xFF byte. Check RemainingBytes where
    	// that matters.
    	int read = ReadByte ();
    	if (read != -1) {
    	    Position--;
    	}
    	return unchecked((byte) read);
    }
    
    /// <summary>
    /// Returns the number of remaining bytes.
    /// </summary>
    public int RemainingBytes ()
    {
       	return (int)(Length - Position);
    }
    
}
}
