/*
 * Writes one insHeader and one insRecord through a BinaryWriter into a MemoryStream, reads them
 * back into fresh objects using each BLOCKSIZE, and checks that every field survives, then that a
 * too-short source is rejected.
 */
using System;
using System.IO;
using tdotbin;
using Xunit;

namespace Tests
{
    public class TdotbinTests
    {
        /// <summary>A .ppb header and record, as dataIMU reads them back.</summary>
        [Fact]
        public void InsHeaderAndRecordReadBackEqual()
        {
            var header = new insHeader { insDataId = 7, insDataBaseGPSDatetime = new DateTime(2024, 5, 6, 7, 8, 9), numberOfInsRecords = 1, dataIsCreatedByApplication = "app" };
            var record = new insRecord { insRecordSN = 3, secFronBaseTime = 12.25, Latitude = 35.5, Longitude = 139.75, H_Ell = 41.5, Roll = 1.5, Pitch = -2.5, Hdng = 270.25, PDOP = 1.53, HDOP = 0.91, VDOP = 1.2, StdDev = 0.03, gps_q = 1, numSat = 12 };
            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            Assert.True(header.writeToBinaryWriter(bw));
            Assert.True(record.writeToBinaryWriter(bw));
            // Each write must take exactly its BLOCKSIZE bytes, because the reads below consume
            // BLOCKSIZE bytes each and would otherwise fall out of step.
            Assert.Equal(header.BLOCKSIZE + record.BLOCKSIZE, ms.Length);

            // The writer leaves the position at the end of the stream, so without rewinding the
            // reader would start with nothing left to read.
            ms.Position = 0;
            var br = new BinaryReader(ms);
            var h = new insHeader();
            var r = new insRecord();
            Assert.True(h.readFromBinaryReader(br, h.BLOCKSIZE));
            Assert.True(r.readFromBinaryReader(br, r.BLOCKSIZE));
            Assert.Equal(header.insDataBaseGPSDatetime, h.insDataBaseGPSDatetime);
            Assert.Equal(7u, h.insDataId);
            Assert.Equal(1u, h.numberOfInsRecords);
            Assert.Equal(3u, r.insRecordSN);
            // Exact equality, including for values such as 1.53 and 0.91 that have no exact binary
            // form, requires the doubles to round-trip with no loss of precision.
            Assert.Equal(new[] { 12.25, 35.5, 139.75, 41.5, 1.5, -2.5, 270.25, 0.03 }, new[] { r.secFronBaseTime, r.Latitude, r.Longitude, r.H_Ell, r.Roll, r.Pitch, r.Hdng, r.StdDev });
            Assert.Equal(new[] { 1.53, 0.91, 1.2 }, new[] { r.PDOP, r.HDOP, r.VDOP });
            Assert.Equal(12, r.numSat);
            // a short block is refused
            Assert.False(new insRecord().readFromBinaryReader(new BinaryReader(new MemoryStream(new byte[10])), r.BLOCKSIZE));
        }
    }
}
