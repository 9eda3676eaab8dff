/*
 * Builds and parses flat binary records. The append overloads grow an internal byte buffer by the
 * raw bytes of numbers, fixed-width ASCII text or a 20-character timestamp. The get overloads read
 * the same kinds back from a cursor that starts at 0 and advances by each value's width. Writers
 * call append in field order and then fill up to a block size; readers construct from bytes, seek,
 * then call get in that same order. Every public append and get reports an exception as false
 * instead of throwing.
 */
using System;
using System.Text;

namespace tdotbin {
public class byteArray {
	/// <summary>
	/// Backing buffer; each append replaces it with a larger resized copy, so an array returned
	/// earlier by toArray does not see later appends.
	/// </summary>
	byte[] ba;
	/// <summary>
	/// Read cursor, used only by the get overloads and seek; appending never moves it.
	/// </summary>
	int ptr;

	public byteArray() {
		this.ba = new byte[0];
		this.ptr = 0;
	}
	public byteArray(int len) {
		this.ba = new byte[len];
		this.ptr = 0;
	}
	/// <summary>
	/// Copies the caller's array, so later changes to it do not affect this buffer.
	/// </summary>
	public byteArray(byte[] _ba) {
		this.ba = new byte[_ba.Length];
		_ba.CopyTo(this.ba, 0);
		this.ptr = 0;
	}

	public bool append(uint uint4) {
		try {
			// BitConverter writes in the machine's byte order, and the get overloads read back
			// with BitConverter in the same order.
			byte[] newer = BitConverter.GetBytes(uint4);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool append(ushort ushort2) {
		try {
			byte[] newer = BitConverter.GetBytes(ushort2);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool append(byte byte1) {
		try {
			byte[] newer = {byte1};
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool append(ulong ulong8) {
		try {
			byte[] newer = BitConverter.GetBytes(ulong8);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}
	public bool append(float float4) {
		try {
			byte[] newer = BitConverter.GetBytes(float4);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}
	public bool append(double double8) {
		try {
			byte[] newer = BitConverter.GetBytes(double8);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool append(DateTime datet) {
		try {
			// The pattern yields exactly 20 characters (8 date digits, dash, 6 time digits, dot, 3
			// millisecond digits, literal 0), matching the 20 bytes that get(ref DateTime) reads.
			string text = datet.ToString("yyyyMMdd-HHmmss.fff0");
			byte[] newer = Encoding.GetEncoding("sjis").GetBytes(text);
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	/// <summary>
	/// Writes exactly len bytes: str is padded with len spaces and then cut to len, so "AB" with
	/// len 4 becomes "AB  " and "ABCDEF" becomes "ABCD".
	/// </summary>
	public bool append(string str, int len) {
		try {
			for (int i = 0; i < len; i++) {
				str += " ";
			}
			byte[] tmp = Encoding.ASCII.GetBytes(str);
			byte[] newer = new byte[len];
			for (int i = 0; i < len; i++) {
				newer[i] = tmp[i];
			}
			appendByteArray(ref this.ba, newer);
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	/// <summary>
	/// Zero-pads the buffer up to maxsize bytes; a smaller maxsize truncates it instead, and a
	/// negative one makes Array.Resize throw, so the method returns false.
	/// </summary>
	public bool fill(int maxsize) {
		try {
			int oldsize = this.ba.Length;
			Array.Resize(ref this.ba, maxsize);
			for (int i = oldsize; i < maxsize; i++) {
				this.ba[i] = 0;
			}
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref string str, int len) {
		try {
			// The bounds check comes before any change, so on failure both ptr and str are left
			// untouched.
			if (this.ptr + len > this.ba.Length) {
				return false;
			}
			byte[] asciibytes = subbyte(this.ba, this.ptr, len);
			str = Encoding.ASCII.GetString(asciibytes);
			this.ptr += len;
			// Trim strips the space padding added by append(string, int).
			str = str.Trim();
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref ushort ushort2) {
		try {
			// Reading past the end makes subbyte return a one-byte array, which is too short for
			// the converter, so the exception turns into false and ptr does not move.
			byte[] ushortbyte = subbyte(this.ba, this.ptr, 2);
			ushort2 = (ushort)BitConverter.ToInt16(ushortbyte, 0);
			this.ptr += 2;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref uint uint4) {
		try {
			byte[] uint4byte = subbyte(this.ba, this.ptr, 4);
			uint4 = BitConverter.ToUInt32(uint4byte, 0);
			this.ptr += 4;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref ulong ulong8) {
		try {
			byte[] ulong8byte = subbyte(this.ba, this.ptr, 8);
			ulong8 = BitConverter.ToUInt64(ulong8byte, 0);
			this.ptr += 8;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref float float4) {
		try {
			byte[] float4byte = subbyte(this.ba, this.ptr, 4);
			float4 = (float)BitConverter.ToSingle(float4byte, 0);
			this.ptr += 4;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref double double8) {
		try {
			byte[] double8byte = subbyte(this.ba, this.ptr, 8);
			double8 = (double)BitConverter.ToDouble(double8byte, 0);
			this.ptr += 8;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref byte byte1) {
		try {
			byte[] byte1byte  = subbyte(this.ba, this.ptr, 1);
			byte1 = byte1byte[0];
			this.ptr++;
			return true;
		} catch (Exception e) {
			return false;
		}
	}

	public bool get(ref DateTime datetime) {
		try {
			byte[] datetimebyte = subbyte(this.ba, this.ptr, 20);
			string timestr = Encoding.ASCII.GetString(datetimebyte);
			// Parses with the same pattern append uses; on failure datetime becomes
			// tdotConst.INVALID_DATETIME and ptr stays put.
			datetime = DateTime.ParseExact(timestr, "yyyyMMdd-HHmmss.fff0", null);
			this.ptr += 20;
			return true;
		} catch (Exception e) {
			datetime = tdotConst.INVALID_DATETIME;
			return false;
		}
	}

	byte[] makeSpareBytes(int numberOfByte) {
		byte[] res = new byte[numberOfByte];
		for (int i = 0; i < numberOfByte; i++) {
			res[i] = 0;
		}
		return res;
	}

	/// <summary>
	/// Copies length bytes starting at offset; any out-of-range index yields a one-byte zero array
	/// instead of an exception.
	/// </summary>
	byte[] subbyte(byte[] source, int offset, int length) {
		try {
			byte[] dest = new byte[length];
			for (int i = 0; i < length; i++) {
				dest[i] = source[offset+i];
			}
			return dest;
		} catch (Exception e) {
			return new byte[1];
		}
	}

	public byte[] subbyte(int offset, int length) {
		try {
			byte[] dest = new byte[length];
			for (int i = 0; i < length; i++) {
				dest[i] = this.ba[offset+i];
			}
			return dest;
		} catch (Exception e) {
			return new byte[1];
		}
	}

	/// <summary>
	/// Grows source in place through the ref and copies additional onto its end, e.g. 4 existing
	/// bytes plus 2 new ones give 6 bytes, with the new ones at 4 and 5.
	/// </summary>
	void appendByteArray(ref byte[] source, byte[] additional) {
		int oldsize = source.Length;
		Array.Resize(ref source, source.Length + additional.Length);
		Array.Copy(additional, 0, source, oldsize, additional.Length);
	}

	public int length() {
		return this.ba.Length;
	}

	/// <summary>
	/// Returns the live buffer, not a copy.
	/// </summary>
	public byte[] toArray() {
		return this.ba;
	}

	public void seek() {
		this.ptr = 0;
	}
	/// <summary>
	/// No range check is made here.
	/// </summary>
	public void seek(int p) {
		this.ptr = p;
	}

}
}
