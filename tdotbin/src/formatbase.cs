/*
 * Base for fixed-size binary records. Subclasses override readFromByteArray and writeToByteArray,
 * and the methods here move one block of those bytes through a BinaryReader or BinaryWriter,
 * reporting an exception as false.
 */
using System;
using System.IO;

namespace tdotbin {
public class formatbase {
	public formatbase () {}
	public formatbase(byte[] bArray) {
		readFromByteArray(bArray);
	}
	public virtual bool readFromByteArray(byte[] bArray) {
		return true;
	}
	public virtual bool readFromBinaryReader(BinaryReader br, int blocksize) {
		bool res = true;
		try {
			byte[] block = br.ReadBytes(blocksize);
			// A short read means the stream ended before a full block, so the record is left
			// unparsed.
			if (block.Length < blocksize) {
				return false;
			}
			readFromByteArray(block);
		} catch (Exception e) {
			res = false;
		}
		return res;
	}

	public virtual byte[] writeToByteArray() {
		byteArray array = new byteArray();
		return array.toArray();
	}

	public virtual bool writeToBinaryWriter(BinaryWriter bw) {
		bool res = true;
		byte[] bytes = writeToByteArray();
		try {
			bw.Write(bytes,0,bytes.Length);
		} catch (Exception e) {
			res = false;
		}
		return res;
	}

}
}
