using System;
using System.Drawing;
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
    /// The point-cloud viewer opened from the main window on a .prev3 written by ExportManager.
    /// Needs a GL context (Xvfb, Mesa).
    /// </summary>
    public class ViewerTests
    {
        static readonly DateTime T0 = new DateTime(2020, 1, 2, 3, 4, 5);

        /// <summary>Two points (mm): quality 4 in time window 1 at the origin, quality 1 in window 2 2 m east.</summary>
        static string Prev3(string dir)
        {
            var s = new IlsLiderProcessingMainFormSetting(2);
            for (int i = 0; i < 2; i++)
            {
                s.filters[i].enabled = true;
                s.filters[i].outputFromTime = T0.AddSeconds(i + 1);
                s.filters[i].outputToTime = T0.AddSeconds(i + 1.9);
            }
            var em = new ExportManager(Path.Combine(dir, "scan.scn"), s);
            em.writePoint(T0.AddSeconds(1.5), 1000500, 2000250, 30000, 0, 0, 0, 0, 0, 0, 4, 5000, -1, 100, 0, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, null);
            em.writePoint(T0.AddSeconds(2.5), 1002500, 2001250, 31500, 0, 0, 0, 0, 0, 0, 1, 5000, -1, 200, 0, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, null);
            em.closeAll();
            return Path.Combine(dir, "Preview", "scan.prev3");
        }

        /// <summary>What the main window's viewer menu and pictureBox12 do once the file dialog returns the path.</summary>
        static LWFastviewer OpenViewer(OpenTKLib.IlsLiderProcessingMainForm form, string file)
        {
            LWFastviewer v = new LWFastviewer(file, form);
            form.Viewers.Add(v);
            v.changeColorVisibles(form.group_colors, form.group_visibleflags);
            v.setManalIntencityValues((int)form.setting.manualIntensityFrom, (int)form.setting.manualIntensityTo);
            v.Show();
            Application.DoEvents();
            return v;
        }

        /// <summary>Pixels of the given colour in the viewer's picture after a repaint (Mesa keeps the back buffer after the swap).</summary>
        static int Count(LWFastviewer v, Color c)
        {
            GLControl gl = MainFormTests.PrivateField<GLControl>(v, "glControl");
            gl.Refresh();
            gl.MakeCurrent();
            byte[] px = new byte[gl.Width * gl.Height * 3];
            GL.ReadBuffer(ReadBufferMode.Back);
            GL.PixelStore(PixelStoreParameter.PackAlignment, 1);
            GL.ReadPixels(0, 0, gl.Width, gl.Height, OpenTK.Graphics.OpenGL.PixelFormat.Rgb, PixelType.UnsignedByte, px);
            int n = 0;
            for (int i = 0; i < px.Length; i += 3)
                if (Math.Abs(px[i] - c.R) <= 1 && Math.Abs(px[i + 1] - c.G) <= 1 && Math.Abs(px[i + 2] - c.B) <= 1) n++;
            return n;
        }

        [Fact]
        public void OpensFromTheMainWindowAndRecoloursByModeQualityAndTimeWindow() => MainFormTests.InTempFolder(dir =>
        {
            string file = Prev3(dir);
            using (var form = MainFormTests.Open())
            using (LWFastviewer v = OpenViewer(form, file))
            {
                Mesh m = MainFormTests.PrivateField<Mesh>(v, "dispModel");
                Assert.Equal(new[] { 1000.5, 2000.25, 30.0 }, new[] { m.baseX, m.baseY, m.baseZ });
                Assert.Equal(new Vector3(2, 1, 1.5f), m.maxRanges);
                Assert.Equal(new Vector3(0, 0, 0), m.minRanges);
                ComboBox mode = MainFormTests.Find<ComboBox>(v, "comboBox_colorMode");
                Assert.Equal(1, mode.SelectedIndex);                       // height after loading
                MainFormTests.Find<ComboBox>(v, "comboBox_pointsize").SelectedIndex = 9;    // 10 px

                Color purple = Color.FromArgb(128, 0, 128);                // quality 4's colour
                Assert.Equal(0, Count(v, purple));
                mode.SelectedIndex = 4;
                Assert.True(MainFormTests.Find<Panel>(v, "panel_insq_legend").Visible);
                Assert.True(Count(v, purple) > 50);
                MainFormTests.Find<CheckBox>(v, "checkBox_q4").Checked = false;
                Assert.Equal(0, Count(v, purple));

                // time windows: the main window's colour and check box
                Color first = form.group_colors[0];
                CheckBox window1 = MainFormTests.Find<CheckBox>(form, "checkBox_calib1");
                window1.Checked = true;
                mode.SelectedIndex = 3;
                Assert.True(Count(v, first) > 50);
                window1.Checked = false;
                Assert.Equal(0, Count(v, first));
                v.Close();

                // a file of a header without points: the viewer says so and paints an empty picture
                File.WriteAllBytes(Path.Combine(dir, "empty.prev3"), new byte[32]);
                using (MainFormTests.AnswerDialogs())
                using (LWFastviewer empty = OpenViewer(form, Path.Combine(dir, "empty.prev3")))
                    MainFormTests.CallPrivate(empty, "glControl_Paint", null, null);
            }
        });

        [Fact]
        public void IntensityRangeChosenInTheViewerReachesTheMainWindow() => MainFormTests.InTempFolder(dir =>
        {
            string file = Prev3(dir);
            using (var form = MainFormTests.Open())
            using (LWFastviewer v = OpenViewer(form, file))
            {
                MainFormTests.Find<ComboBox>(v, "comboBox_colorMode").SelectedIndex = 2;
                MainFormTests.PrivateField<RangeBarControl.RangeBar>(v, "rangeBar_intencity").ValueLeft = 40;
                Assert.Equal("40", form.manualIntensityFrom.Text);
                Assert.Equal("255", form.manualIntensityTo.Text);
                Assert.Equal(40, form.setting.manualIntensityFrom);
                Assert.Equal(255, form.setting.manualIntensityTo);
                v.Close();
            }
        });

        /// <summary>cameraRotate turns the camera about the centre by the degrees given, keeping its distance and height.</summary>
        [Fact]
        public void CameraRotateTurnsAboutTheCentre()
        {
            var camera = new ArcballCamera { Position = new Vector3(0, -10, 5) };
            camera.cameraRotate(90);
            Assert.Equal(10, camera.Position.X, 3);
            Assert.Equal(0, camera.Position.Y, 3);
            Assert.Equal(5, camera.Position.Z, 3);
        }
    }
}
