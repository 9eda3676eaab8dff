/*
 * Serializes a fixed 256-byte file header. readFromByteArray and writeToByteArray visit the same
 * seven fields in the same order through byteArray, taking 4+4+4+20+4+4+80 = 120 bytes. Writing
 * then zero-fills the remaining 136 bytes up to BLOCKSIZE.
 */
using System;

namespace tdotbin {
public class fileHeader : formatbase {
	public int BLOCKSIZE = 256;
	public string file_format_id = tdotConst.FILE_IDENTIFIER;
	public uint version_major;
	public uint version_minor;
	public DateTime dataCreatedDatetimeUTC;
	public uint numberOfInsData;
	public uint numberOfPointCloudData;
	public string dataIsCreatedByApplication;
	/// <summary>
	/// Sized to the 136 bytes left after the 120 field bytes; neither read nor write touches it.
	/// </summary>
	public byte[] spare = new byte[136];

	public override bool readFromByteArray(byte[] byte256) {
		byteArray array = new byteArray(byte256);
		array.seek();
		// The && chain stops at the first failed get and returns false; fields read before that
		// point keep their new values.
		return
			array.get(ref this.file_format_id, 4) &&
			array.get(ref this.version_major) &&
			array.get(ref this.version_minor) &&
			array.get(ref this.dataCreatedDatetimeUTC) &&
			array.get(ref this.numberOfInsData) &&
			array.get(ref this.numberOfPointCloudData) &&
			array.get(ref this.dataIsCreatedByApplication, 80);
	}

	public override byte[] writeToByteArray() {
		byteArray array = new byteArray();
		array.append(this.file_format_id, 4);
		array.append(this.version_major);
		array.append(this.version_minor);
		array.append(this.dataCreatedDatetimeUTC);
		array.append(this.numberOfInsData);
		array.append(this.numberOfPointCloudData);
		array.append(this.dataIsCreatedByApplication, 80);
		array.fill(BLOCKSIZE);
		return array.toArray();
	}

}
}
