/*
 * Holds a scalar as a fixed number of big-endian bytes. It converts booleans, integers of every
 * width and IEEE floats into and out of that buffer, and copies it to and from PDU streams.
 * Integer setters fill the buffer from the last byte backwards, so anything that does not fit in
 * the size is dropped. The getters put the bytes back together from the first one.
 */
using System;
using System.Text;


namespace DrariNix.XmlPdu.Infra
{



/// <summary>
/// ValueBox is the class to hold values/codes of fixed length from XML.
/// </summary>

class ValueBox {

    	public const int	BOOLEAN			= 0;
	public const int 	SIGNED_INTEGER		= 1;
	public const int	UNSIGNED_INTEGER	= 2;
	public const int	FLOAT			= 3;

    /// <summary>
    /// Always exactly size bytes, most significant first.
    /// </summary>
    private byte[] data;
    private int size;
    private int type;

	public ValueBox (int size, int type)
	{
	    this.size = size;
	    this.type = type;
	    data = new Byte [size];
	}

    	public void setValue (byte [] s)
    	{
	    // The array length must equal size. For example, a 2-byte array given to a 4-byte box
	    // throws.
	    if (s.Length == size) {
	       for (int i = 0; i < size; i++) {
	           data [i] = s [i];
	       }
	   } else {
	       throw new XmlPduException ("ValueBox.setValue");
	   }
	}

	public bool asbool ()
	{
	    // Any nonzero first byte reads as true.
	    return data [0] != 0;
	}

	public void setValue (bool value)
	{
	    if (value) {
	        data [0] = 1;
	    } else {
	        data [0] = 0;
	    }
	}
	
	public void setValue (byte value)
	{
	    data [0] = value;
	}

	public byte asbyte ()
	{
	    return unchecked((byte) asint ());
	}

	public void setValue (sbyte value)
	{
	    data [0] = unchecked((byte) value);
	}

	public sbyte assbyte ()
	{
	    return unchecked((sbyte) asint ());
	}

	public void setValue (short value)
	{
	    // Fills from the last index, shifting by 8 each time. With size 2 and value 0x1234, data
	    // becomes [0x12, 0x34].
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked ((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}

	public short asshort ()
	{
	    return unchecked((short) asint ());
	}

	public void setValue (ushort value)
	{
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked ((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}
	
	public ushort asushort ()
	{
	    return unchecked((ushort) asint ());
	}

	public void setValue (int value)
	{
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}

	public int asint ()
	{
	    int value = 0;
	    for (int i = 0; i < size; i++) {
	        // Bytes are accumulated without sign extension. [0xFF, 0xFE] gives 65534, and
	        // asshort's cast then turns that into -2.
	        value = (value << 8) + (data [i] & 0xFF);
	    }
	    return value;
	}

	public uint asuint ()
	{
	    return unchecked((uint) asint ());
	}

	public void setValue (uint value)
	{
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked ((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}

	public long aslong ()
	{
	    long value = 0;
	    for (int i = 0; i < size; i++) {
	        value = (value << 8) + (data [i] & 0xFF);
	    }
	    return value;
	}

	public void setValue (long value)
	{
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}

	public ulong asulong ()
	{
	    // Built as a long and reinterpreted, so 8 bytes with the top bit set still give the full
	    // unsigned value.
	    long value = 0;
	    for (int i = 0; i < size; i++) {
	        value = (value << 8) + (data [i] & 0xFF);
	    }
	    return unchecked((ulong) value);
	}

	public void setValue (ulong value)
	{
	    for (int i = size-1; i >= 0; i--) {
	        data [i] = unchecked ((byte) (value & 0xFF));
	        value >>= 8;
	    }
	}	

	public float asfloat ()
	{
	    // Works on a copy, so reversing the byte order does not disturb data.
	    return BitConverter.ToSingle (networkOrder ((byte []) data.Clone ()), 0);
	}

	public void setValue (float value)
	{
	    // Goes through setValue(byte[]), so the box must be 4 bytes long for a float and 8 bytes
	    // long for a double, or it throws.
	    setValue (networkOrder (BitConverter.GetBytes (value)));
	}

	public double asdouble ()
	{
	    return BitConverter.ToDouble (networkOrder ((byte []) data.Clone ()), 0);
	}

	public void setValue (double value)
	{
	    setValue (networkOrder (BitConverter.GetBytes (value)));
	}

	// floats go big-endian on the wire, as all other values do
	static byte [] networkOrder (byte [] b)
	{
	    if (BitConverter.IsLittleEndian) Array.Reverse (b);
	    return b;
	}


	public void toPdu (PduOutputStream pdu)
	{
	    for (int i = 0; i < size; i++) {
	        pdu.WriteByte (data [i]);
	    }
	}

	public void fromPdu (PduInputStream pdu)
	{
	    for (int i = 0; i < size; i++) {
	        // Read returns -1 at end of stream. The message then reports how many of the size
	        // bytes were found.
	        int b = pdu.Read ();
	        if (b < 0) {
	            throw new XmlPduException ("ValueBox: unexpected end of PDU, expected " + size + " found " + i);
	        }
	        data [i] = (byte) b;
	    }
	}


	public StringBuilder toHexStr ()
	{
	    return Misc.byteArraytoHexStr (data);
	}

}

}
