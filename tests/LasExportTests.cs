/*
 * Checks the LAS writers by reading their files back byte by byte. Read parses the public header
 * block, asserts its size and asserts that the file ends exactly Count records of RecordLength
 * bytes after Offset. It hands each record out as its own reader. Point3 then takes the point
 * format 3 fields in order, and the dbr2 test reads the three doubles that follow them.
 */
using System;
using System.IO;
using System.Linq;
using weltaRix;
using Xunit;

namespace Tests
{
    public class LasExportTests
    {
        class Las
        {
            public byte Minor, Format; public ushort HeaderSize, RecordLength; public uint Offset, Vlrs, Count;
            public uint[] ByReturn; public double[] ScaleOffset, Extents; public BinaryReader[] Records;
        }

        static Las Read(string path)
        {
            var br = new BinaryReader(new MemoryStream(File.ReadAllBytes(path)));
            Assert.Equal("LASF", new string(br.ReadChars(4)));
            // These 20 bytes are the LAS file source ID, global encoding and project GUID (2 + 2 +
            // 16).
            br.ReadBytes(20);
            Assert.Equal(1, br.ReadByte());
            var las = new Las { Minor = br.ReadByte() };
            // These 68 bytes are the system identifier and generating software fields (32 bytes
            // each) plus the creation day and year.
            br.ReadBytes(68);
            las.HeaderSize = br.ReadUInt16(); las.Offset = br.ReadUInt32(); las.Vlrs = br.ReadUInt32();
            las.Format = br.ReadByte(); las.RecordLength = br.ReadUInt16(); las.Count = br.ReadUInt32();
            las.ByReturn = Enumerable.Range(0, 5).Select(i => br.ReadUInt32()).ToArray();
            las.ScaleOffset = Enumerable.Range(0, 6).Select(i => br.ReadDouble()).ToArray();
            // The extents come in LAS order: max X, min X, max Y, min Y, max Z, min Z; the
            // expected arrays below follow this order.
            las.Extents = Enumerable.Range(0, 6).Select(i => br.ReadDouble()).ToArray();
            // The fields read so far end at byte 227, the LAS 1.2 header size; LAS 1.3 adds the
            // 8-byte start of waveform data, which gives the 235 the dbr2 test expects.
            Assert.Equal(las.HeaderSize, br.BaseStream.Position + (las.Minor == 3 ? 8 : 0));
            Assert.Equal(las.Offset + las.Count * las.RecordLength, br.BaseStream.Length);
            // Each record is copied into its own stream, so reading past its fields throws instead
            // of running into the next record.
            las.Records = Enumerable.Range(0, (int)las.Count).Select(i => { br.BaseStream.Position = las.Offset + i * las.RecordLength; return new BinaryReader(new MemoryStream(br.ReadBytes(las.RecordLength))); }).ToArray();
            return las;
        }

        // X, Y, Z, intensity, returns byte, classification, scan angle, user data, point source, GPS time, R, G, B
        static object[] Point3(BinaryReader r) => new object[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadUInt16(), r.ReadByte(), r.ReadByte(), r.ReadSByte(), r.ReadByte(), r.ReadUInt16(), r.ReadDouble(), r.ReadUInt16(), r.ReadUInt16(), r.ReadUInt16() };

        /// <summary>LAS 1.2 format 3: header counts and extents, scaled/offset coordinates, returns, angle (nadir -90° → 0, clamped), layer, GPS week seconds, 16-bit colour.</summary>
        [Fact]
        public void LasColorGpsExportWritesLas12Format3() => MainFormTests.InTempFolder(dir =>
        {
            string path = Path.Combine(dir, "a.las");
            // With scale 0.001 and offsets 1000 and 2000, the first point gives X = (1000.123 −
            // 1000) / 0.001 = 123 and Y = 456.
            var w = new LasColorGpsExport(path, 1000, 2000);
            // Colours are widened to 16 bits by ×257 (255 → 65535, 128 → 32896). Tuesday
            // 01:02:03.5 is 2·86400 + 3723.5 s into the week.
            w.outputOnePoint(1000.123, 2000.456, -5.5, 120, 255, 128, 0, -Math.PI / 2, 3, 1, 2, new DateTime(2024, 5, 7, 1, 2, 3, 500)); // Tuesday
            // The expected angles fit degrees + 90 clamped to ±90: π gives 270, which clamps to
            // 90, and −π/4 in the next test gives 45.
            w.outputOnePoint(1002.5, 1999.0, 10.25, 7, 0, 0, 255, Math.PI, 1, 2, 2, new DateTime(2024, 5, 5, 0, 0, 10));                 // Sunday: week start
            w.outputOnePoint(1001, 2001, 0, 0, 1, 2, 3, -Math.PI * 1.5, 2, 1, 0, new DateTime(2024, 5, 11, 23, 59, 59));                  // Saturday
            w.close();
            var las = Read(path);
            Assert.Equal(new object[] { (byte)2, (byte)3, (ushort)227, 227u, 0u, (ushort)34, 3u }, new object[] { las.Minor, las.Format, las.HeaderSize, las.Offset, las.Vlrs, las.RecordLength, las.Count });
            // Two points are first returns and one is a second return; the return byte packs the
            // return number in its low bits and the count from bit 3.
            Assert.Equal(new uint[] { 2, 1, 0, 0, 0 }, las.ByReturn);
            Assert.Equal(new[] { 0.001, 0.001, 0.001, 1000, 2000, 0 }, las.ScaleOffset);
            Assert.Equal(new[] { 1002.5, 1000.123, 2001, 1999.0, 10.25, -5.5 }, las.Extents);
            // The argument before the two return values lands in the user data byte: 3, 1 and 2
            // here.
            Assert.Equal(new object[] { 123, 456, -5500, (ushort)120, (byte)(1 | 2 << 3), (byte)0, (sbyte)0, (byte)3, (ushort)0, 2 * 86400 + 3723.5, (ushort)65535, (ushort)(128 * 257), (ushort)0 }, Point3(las.Records[0]));
            Assert.Equal(new object[] { 2500, -1000, 10250, (ushort)7, (byte)(2 | 2 << 3), (byte)0, (sbyte)90, (byte)1, (ushort)0, 10.0, (ushort)0, (ushort)0, (ushort)65535 }, Point3(las.Records[1]));
            // echoesOnBeam 0 still gives one return; the angle clamps at -90
            Assert.Equal(new object[] { 1000, 1000, 0, (ushort)0, (byte)(1 | 1 << 3), (byte)0, (sbyte)-90, (byte)2, (ushort)0, 6 * 86400 + 86399.0, (ushort)257, (ushort)514, (ushort)771 }, Point3(las.Records[2]));
        });

        /// <summary>dbr2: LAS 1.3 with the sensor position after the format-3 fields; an existing file is overwritten.</summary>
        [Fact]
        public void LasExport13DbrWritesSensorPositionAndOverwrites() => MainFormTests.InTempFolder(dir =>
        {
            string path = Path.Combine(dir, "a.dbr2");
            // A 1000-byte file is put there first; Read's exact-length check then proves that the
            // writer replaced it rather than writing over its start.
            File.WriteAllBytes(path, new byte[1000]);
            // The offsets −50 and 300 turn −49.5, 300.25 and 1.5 into the integers 500, 250 and
            // 1500.
            var w = new LasExport1_3_DBR(path, -50, 300);
            w.outputOnePoint(-49.5, 300.25, 1.5, 42, 10, 20, 30, -Math.PI / 4, 4, 3, 3, new DateTime(2024, 5, 6, 12, 0, 0), -48.125, 301.5, 2.75);
            w.close();
            var las = Read(path);
            // 58 bytes is the 34-byte format 3 record plus three 8-byte doubles of sensor
            // position.
            Assert.Equal(new object[] { (byte)3, (byte)3, (ushort)235, 235u, 0u, (ushort)58, 1u }, new object[] { las.Minor, las.Format, las.HeaderSize, las.Offset, las.Vlrs, las.RecordLength, las.Count });
            Assert.Equal(new uint[] { 0, 0, 1, 0, 0 }, las.ByReturn);
            Assert.Equal(new[] { 0.001, 0.001, 0.001, -50, 300, 0 }, las.ScaleOffset);
            Assert.Equal(new[] { -49.5, -49.5, 300.25, 300.25, 1.5, 1.5 }, las.Extents);
            var r = las.Records[0];
            // Monday noon is 86400 + 43200 s into the week; colours 10, 20 and 30 × 257 give 2570,
            // 5140 and 7710.
            Assert.Equal(new object[] { 500, 250, 1500, (ushort)42, (byte)(3 | 3 << 3), (byte)0, (sbyte)45, (byte)4, (ushort)0, 86400 + 43200.0, (ushort)2570, (ushort)5140, (ushort)7710 }, Point3(r));
            Assert.Equal(new[] { -48.125, 301.5, 2.75 }, new[] { r.ReadDouble(), r.ReadDouble(), r.ReadDouble() });
        });

        /// <summary>A writer that got no point leaves a 0-byte file, which ExportManager.closeAll deletes.</summary>
        [Fact]
        public void WriterWithoutPointsLeavesEmptyFile() => MainFormTests.InTempFolder(dir =>
        {
            string path = Path.Combine(dir, "a.las");
            new LasColorGpsExport(path, 0, 0).close();
            Assert.Equal(0, new FileInfo(path).Length);
        });
    }
}
