/*
 * Tests the scanner log path at byte level. Frame builds a GSCN frame from big-endian words with
 * its CRC32, and Scan wraps a two-point scan in one. LogSplitter must reassemble such frames from
 * 50-byte pieces, and MainProcess must parse a frame or reject it by its CRC. The last test checks
 * orthoColor's weighted pixel colour, read from a bitmap with a world file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using weltaRix;
using Xunit;

namespace Tests
{
    public class LogSplitterTests
    {
        // "GSCN" + ビッグエンディアンの語 + CRC32 (上位バイトから)
        static byte[] Frame(params uint[] words)
        {
            var b = new List<byte>(Encoding.ASCII.GetBytes("GSCN"));
            foreach (uint w in words) b.AddRange(new[] { (byte)(w >> 24), (byte)(w >> 16), (byte)(w >> 8), (byte)w });
            b.AddRange(new CRC32().ComputeHash(b.ToArray()));
            return b.ToArray();
        }

        // H=12, format 8, 2 points: range 1000.0 mm and 2000.0 mm; 68 + 16 bytes.
        static byte[] Scan(uint scanNo) =>
            Frame(84 - 12, 12, scanNo, 1000, 45000, 90000, 1, 0, 0, 0, 8, 1, 0, 0, 2, 10000, 5000, 20000, 5000);

        [Fact]
        public void FramesSplitAcrossAddLogCallsComeOutWholeAfterSkippedBytes()
        {
            byte[] a = Scan(1);
            // 2012 words plus the 4-byte signature and the 4-byte CRC make 8056 bytes; only word
            // 1, the header size, is set.
            var nine = new uint[8056 / 4 - 2]; // header_size 9 frame: 8056 bytes whatever data_size says
            nine[1] = 9;
            byte[] b = Frame(nine);
            Assert.Equal(8056, b.Length);
            // The leading junk ends in a partial signature, which the splitter must skip without
            // losing the real frame right after it.
            byte[] stream = Encoding.ASCII.GetBytes("xxGSC").Concat(a).Concat(b).ToArray();

            var ls = new LogSplitter();
            var got = new List<byte[]>();
            // 50-byte pieces split both frames across calls; after each call GetRec is drained
            // until it returns null.
            for (int i = 0; i < stream.Length; i += 50)
            {
                ls.AddLog(stream.Skip(i).Take(50).ToArray());
                for (byte[] rc = ls.GetRec(); rc != null; rc = ls.GetRec()) got.Add(rc);
            }
            Assert.Equal(new[] { a, b }, got);
        }

        [Fact]
        public void Crc32IsZlibsMostSignificantByteFirst()
        {
            // 123456789 is the standard CRC-32 check input, and CBF43926 is its check value,
            // expected here high byte first.
            Assert.Equal(new byte[] { 0xCB, 0xF4, 0x39, 0x26 }, new CRC32().ComputeHash(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void ParserAcceptsFrameWithItsCrcAndRejectsCorruptedOne()
        {
            var mp = new MainProcess("", "", new string[0], "", false, null, null, new subScreenSetting(), 6677, 0, 1, 0);
            byte[] f = Scan(5);
            dataSCANNER.scanCycleData scc = mp.parse_msg_triplein_plus_utc(f);
            Assert.NotNull(scc);
            Assert.Equal(5u, scc.scanNumber);
            Assert.Equal(2, scc.NumOfPoints);
            // The frame holds 20000 for this range, which is read as 2000.0 mm.
            Assert.Equal(2000.0, scc.data[1].lengthInMm);

            // Flipping one payload bit while leaving the CRC unchanged must make the parser return
            // null.
            f[70] ^= 1;
            Assert.Null(mp.parse_msg_triplein_plus_utc(f));
        }

        [Fact]
        public void OrthoColorWeightsTheNearPixelMost() => MainFormTests.InTempFolder(dir =>
        {
            try
            {
                using (var bmp = new Bitmap(2, 2))
                {
                    bmp.SetPixel(0, 0, Color.FromArgb(0, 0, 0));
                    bmp.SetPixel(1, 0, Color.FromArgb(200, 0, 0));
                    bmp.SetPixel(0, 1, Color.FromArgb(0, 200, 0));
                    bmp.SetPixel(1, 1, Color.FromArgb(200, 200, 0));
                    bmp.Save(Path.Combine(dir, "o.bmp"), ImageFormat.Bmp);
                }
                // readPicture joins the world file name with '\'
                foreach (string wf in new[] { Path.Combine(dir, "o.bpw"), dir + "\\o.bpw" })
                    File.WriteAllText(wf, "1\n0\n0\n-1\n0\n0\n");
                var oc = new orthoColor();
                Assert.True(oc.readPicture(Path.Combine(dir, "o.bmp")));
                Color c = oc.getPixcelColorByXYZ(0.25, -0.25); // column 0.25, row 0.25
                Color corner = oc.getPixcelColorByXYZ(2, -2);   // the extent's bottom right corner
                oc.releasePicture();
                // Weighting the four pixels by distance gives R = 0.75·0 + 0.25·200 = 50, and G
                // the same by rows.
                Assert.Equal(50, c.R);
                Assert.Equal(50, c.G);
                Assert.Equal(Color.FromArgb(200, 200, 0), corner);
            }
            finally
            {
                // Where '\' is not a path separator, this name is a file beside the temp folder
                // rather than inside it, so it is deleted here by hand.
                File.Delete(dir + "\\o.bpw");
            }
        });
    }
}
