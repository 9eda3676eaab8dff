/*
 * Writes small point files through ExportManager, loads them back with Mesh inside a live GL
 * context, and reads the vertex buffer back from the GPU to check each float. Exporter fixes two
 * time windows and Write feeds points in millimetres. Each test calls closeAll before loading, so
 * the files are complete when they are read. Uploaded needs the context that WithGL makes current,
 * so it is only called from inside WithGL's body. A last test checks Shader's compile errors and
 * its location lookups.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LightViewer;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using weltaRix;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The viewers' loaders: files written by ExportManager come back through Mesh with every
    /// record, the base location and the packed attributes. Needs a GL context (Xvfb, Mesa).
    /// </summary>
    public class MeshTests
    {
        /// <summary>
        /// Every timestamp is given as seconds after T0, and so are the window bounds.
        /// </summary>
        static readonly DateTime T0 = new DateTime(2020, 1, 2, 3, 4, 5);

        /// <summary>Runs body with a current GL context on a GLControl of a shown form.</summary>
        static void WithGL(Action body)
        {
            // The form is shown before MakeCurrent so the control has its window and context;
            // disposing the form once body returns releases them, so nothing GL outlives the call.
            using (Form form = new Form())
            {
                OpenTK.GLControl gl = new OpenTK.GLControl();
                gl.Dock = DockStyle.Fill;
                form.Controls.Add(gl);
                form.Show();
                gl.MakeCurrent();
                body();
            }
        }

        /// <summary>The floats the mesh uploaded to its vertex buffer.</summary>
        static float[] Uploaded(Mesh mesh)
        {
            // Reads the private buffer name, then asks GL for its size in bytes; dividing by 4
            // gives the float count, e.g. 48 bytes for three 4-float vertices gives 12.
            int vbo = MainFormTests.PrivateField<int>(mesh, "vbo");
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
            int size;
            GL.GetBufferParameter(BufferTarget.ArrayBuffer, BufferParameterName.BufferSize, out size);
            float[] data = new float[size / 4];
            GL.GetBufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero, (IntPtr)size, data);
            return data;
        }

        /// <summary>
        /// An ExportManager with time windows 0 and 2 enabled (the second second and the fourth
        /// second after T0); adjust selects the calibration (.mpd2) output instead of the preview.
        /// </summary>
        static ExportManager Exporter(string dir, bool adjust)
        {
            // Filter 1 stays as constructed; window 0 runs from 1 s to 1.9 s after T0 and window 2
            // from 3 s to 3.9 s, so a point at 3.5 s falls in window 2 and one at 9 s in none.
            IlsLiderProcessingMainFormSetting s = new IlsLiderProcessingMainFormSetting(3);
            s.outputDataForAdjust = adjust;
            foreach (int i in new[] { 0, 2 })
            {
                s.filters[i].enabled = true;
                s.filters[i].outputFromTime = T0.AddSeconds(i + 1);
                s.filters[i].outputToTime = T0.AddSeconds(i + 1.9);
            }
            return new ExportManager(Path.Combine(dir, "scan.scn"), s);
        }

        /// <summary>
        /// writePoint takes heading, pitch and roll in that order, the reverse of this helper's
        /// parameters; the zeros and the null fill arguments these tests don't check.
        /// </summary>
        static void Write(ExportManager em, double sec, double x, double y, double z, double quality, double length, double radian, double intensity, int echo, int layer,
            double roll, double pitch, double heading, double imuX, double imuY, double imuZ)
        {
            em.writePoint(T0.AddSeconds(sec), x, y, z, 0, 0, 0, heading, pitch, roll, quality, length, radian, intensity, 0, echo, layer, 1,
                0, 0, 0, imuX, imuY, imuZ, 0, null);
        }

        [Fact]
        public void Prev3FromExportManagerLoadsEveryPointWithBaseAndPackedAttributes() => MainFormTests.InTempFolder(dir =>
        {
            ExportManager em = Exporter(dir, false);
            // mm; the first point becomes the file's origin
            Write(em, 1.5, 1000500, 2000250, 30000, 4, 5000, -1, 123.7, 2, 3, 0, 0, 0, 0, 0, 0);
            Write(em, 3.5, 1002500, 2000750, 31500, 1, 5000, -1, 280, 1, 1, 0, 0, 0, 0, 0, 0);
            Write(em, 3.6, 1000000, 2001000, 30400, 0, 5000, -1, 7, 4, 4, 0, 0, 0, 0, 0, 0);
            Write(em, 9.0, 1000000, 2001000, 30400, 1, 5000, -1, 7, 1, 1, 0, 0, 0, 0, 0, 0); // no window
            em.closeAll();

            WithGL(() =>
            {
                Shader shader = Shader.LoadFromFile("Shaders\\DispVS.glsl", "Shaders\\DispFS.glsl");
                Mesh mesh = Mesh.LoadFromPREV3File(Path.Combine(dir, "Preview", "scan.prev3"), shader);

                Assert.Equal(new[] { 1000.5, 2000.25, 30.0 }, new[] { mesh.baseX, mesh.baseY, mesh.baseZ });
                float[] v = Uploaded(mesh);
                // The 9 s point is dropped, leaving three vertices of four floats each.
                Assert.Equal(3 * 4, v.Length);
                // The fourth float packs the attributes; read from these expectations, intensity
                // sits below 256, echo minus one at 256, layer minus one at 1024, quality at 4096
                // and the window at 32768, so 123.7 with echo 2, layer 3 and quality 4 in window 0
                // gives 123 + 256 + 2048 + 16384.
                Assert.Equal(new float[] { 0, 0, 0, 123 + 1 * 256 + 2 * 1024 + 4 * 4096 + 0 * 32768 }, Slice(v, 0));
                // intensity is clamped to 255; window 2 sits in the fraction of the file's float
                Assert.Equal(new float[] { 2, 0.5f, 1.5f, 255 + 0 + 0 + 1 * 4096 + 2 * 32768 }, Slice(v, 1));
                // Positions are relative to the base: 1000000 - 1000500 mm is -0.5 m and 2001000 -
                // 2000250 mm is 0.75 m; echo 4 and layer 4 give 3 * 256 and 3 * 1024, with quality
                // 0.
                Assert.Equal(new float[] { -0.5f, 0.75f, 0.4f, 7 + 3 * 256 + 3 * 1024 + 0 + 2 * 32768 }, Slice(v, 2));
                // The ranges span the three kept points only, so the dropped 9 s point doesn't
                // widen them.
                Assert.Equal(new Vector3(2, 0.75f, 1.5f), mesh.maxRanges);
                Assert.Equal(new Vector3(-0.5f, 0, 0), mesh.minRanges);
            });
        });

        static float[] Slice(float[] v, int i)
        {
            // Only the position is rounded, to four places, to absorb float error from the
            // subtraction; the packed value is compared exactly.
            float[] r = new float[4];
            Array.Copy(v, i * 4, r, 0, 4);
            for (int k = 0; k < 3; k++) r[k] = (float)Math.Round(r[k], 4);
            return r;
        }

        [Fact]
        public void Mpd2FromExportManagerLoadsEveryRecordWithBaseAndPose() => MainFormTests.InTempFolder(dir =>
        {
            ExportManager em = Exporter(dir, true);
            // the header record: length 0, intensity 255, heading 0; roll/pitch carry SAO/TVO
            Write(em, 0, 0, 0, 0, 1, 0, 0, 255, 1, 1, 0.25, 0.5, 0, 1000123.4, 2000456.7, 30089.9);
            Write(em, 1.5, 0, 0, 0, 1, 12000, -1.5, 100, 1, 1, 1, 2, 90, 1000223.4, 2000456.7, 30089.9);
            Write(em, 3.5, 0, 0, 0, 1, 8000, -1.0, 50, 1, 1, -1, 0, 180, 1001123.4, 2000456.7, 30089.9);
            em.closeAll();

            WithGL(() =>
            {
                // The shader feeds every attribute into gl_Position, so the compiler drops none as
                // unused and the mesh finds a location for each.
                Shader shader = Shader.LoadFromString(
                    "#version 330\nin vec4 vertex_xyzl;in vec4 vertex_rpha;in float vertex_info1;in float vertex_info2;void main(){gl_Position=vec4(vertex_xyzl.xyz+vertex_rpha.xyz,vertex_info1+vertex_info2);}",
                    "#version 330\nvoid main(){gl_FragColor=vec4(1);}");
                Mesh mesh = Mesh.LoadFromMPD2File(Path.Combine(dir, "Calibration", "scan.mpd2"), shader);

                // The header record sets the base; 1000123.4 mm is asserted as 1000.123 m, and its
                // roll and pitch arrive as the two static scanner offsets.
                Assert.Equal(new[] { 1000.123, 2000.456, 30.089 }, new[] { mesh.baseX, mesh.baseY, mesh.baseZ });
                Assert.Equal(0.25, Mesh.scannerRadiusOffset);
                Assert.Equal(0.5, Mesh.scannerAngleOffset);
                float[] v = Uploaded(mesh);
                // The header record is not a vertex, so only two records of ten floats remain.
                Assert.Equal(2 * 10, v.Length);
                float d = (float)(Math.PI / 180.0);
                // (x, y, z, range) in m from the base; (roll, pitch, heading, scan angle) in rad; info1; group * 2^26
                AssertClose(new[] { 0.1f + 0.0004f, 0.0007f, 0.0009f, 12, 1 * d, 2 * d, 90 * d, -1.5f, 0, 0 }, v, 0);
                // The second record, at 3.5 s, lies in window 2: 1001123.4 mm less the 1000123 mm
                // base is 1.0004 m, and group 2 puts 2 * 67108864 in the last float.
                AssertClose(new[] { 1.0004f, 0.0007f, 0.0009f, 8, -1 * d, 0, 180 * d, -1.0f, 0, 2 * 67108864f }, v, 10);
            });
        });

        static void AssertClose(float[] expected, float[] v, int at)
        {
            for (int i = 0; i < expected.Length; i++)
            {
                // Compares within 1e-4; the message names the index, so a failing float can be
                // identified.
                Assert.True(Math.Abs(expected[i] - v[at + i]) < 1e-4, "float " + i + ": expected " + expected[i] + ", got " + v[at + i]);
            }
        }

        [Fact]
        public void ShaderErrorsCarryTheLogAndAbsentNamesGiveMinusOne()
        {
            WithGL(() =>
            {
                // A compile failure must surface as an exception whose message holds the compiler
                // log, which here names the undefined identifier.
                Exception e = Assert.ThrowsAny<Exception>(() => Shader.LoadFromString("#version 330\nvoid main(){ undefinedName = 1; }", "#version 330\nvoid main(){}"));
                Assert.Contains("undefinedName", e.Message);
                Shader s = Shader.LoadFromFile("Shaders\\UnlitTransparentVS.glsl", "Shaders\\UnlitTransparentFS.glsl");
                Assert.True(s.GetAttributeLocation("vertex_ref_position_0") >= 0);
                Assert.True(s.GetUniofrmLocation("ref_color") >= 0);
                // Absent names give -1, as GL itself reports for names that are not in the linked
                // program.
                Assert.Equal(-1, s.GetUniofrmLocation("noSuchUniform"));
                Assert.Equal(-1, s.GetAttributeLocation("noSuchAttribute"));
            });
        }
    }
}
