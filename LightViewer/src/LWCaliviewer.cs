/*
 * Shows one point mesh and up to three reference layers in an OpenGL control, viewed through an
 * arcball camera that the mouse and wheel move. The shaders, reference meshes and the controls
 * that set their colour, opacity and visibility all belong to the parent, and each paint reads
 * them again. Every GL call runs under parent.glLockObject, after MakeCurrent, so the windows
 * sharing these GL objects never interleave their context switches. The camera exists only once
 * Load has run, so resize, wheel, drag and paint do nothing until then. The parent asks for a
 * redraw through paramChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace LightViewer
{
    /// <summary>
    /// キャリブレーション用の3D表示ウィンドウ（複数同時に開ける）。
    /// 親のメッシュ・シェーダ（uniformは親が設定する）と参照データを、親のglLockObjectの下で描画する。
    /// </summary>
    public class LWCaliviewer : Form
    {
        LWCaliviewerParent parent;
        Mesh model;
        // The parent always passes "". It would be a view saved like LWFastviewer.saveState.
        string state;
        ArcballCamera camera;
        OpenTK.GLControl glControl;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp; MouseMove ignores movement while it is false.
        /// </summary>
        bool mouseDown;
        /// <summary>
        /// The origin of the next drag step; each move measures its delta from here and then
        /// replaces it.
        /// </summary>
        System.Drawing.Point lastMousePosition;

        public LWCaliviewer(LWCaliviewerParent parent, Mesh model, string state)
        {
            this.parent = parent;
            this.model = model;
            this.state = state;
            glControl = new OpenTK.GLControl();
            glControl.Dock = DockStyle.Fill;
            glControl.VSync = false;
            glControl.Load += glControl_Load;
            glControl.Paint += glControl_Paint;
            // Math.Max(1, …) avoids a division by zero when the control is squeezed to zero
            // height, e.g. 800 × 0 gives an aspect of 800.
            glControl.Resize += (s, e) => { if (camera != null) camera.AspectRatio = glControl.Width * 1.0f / Math.Max(1, glControl.Height); glControl.Invalidate(); };
            glControl.MouseDown += (s, e) => { mouseDown = true; lastMousePosition = e.Location; };
            glControl.MouseUp += (s, e) => { mouseDown = false; };
            glControl.MouseMove += glControl_MouseMove;
            // e.Delta / 10 is integer division: one standard wheel notch of 120 becomes 12, and
            // any delta below 10 becomes 0.
            glControl.MouseWheel += (s, e) => { if (camera != null) { camera.Zoom(e.Delta / 10); glControl.Invalidate(); } };
            ClientSize = new Size(800, 600);
            Text = "Calibration view";
            ShowIcon = false;
            Controls.Add(glControl);
        }

        private void glControl_Load(object sender, EventArgs e)
        {
            lock (parent.glLockObject)
            {
                glControl.MakeCurrent();
                GL.ClearColor(0.2f, 0.2f, 0.2f, 1.0f);
                GL.Enable(EnableCap.DepthTest);
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
            }
            // LWFastviewerと同じく、メッシュ位置を注視点にした真上からの正射影
            camera = new ArcballCamera();
            // The centre must be set before the position is placed one unit from it, against the
            // forward direction.
            camera.center = model.Position;
            camera.AspectRatio = glControl.Width * 1.0f / Math.Max(1, glControl.Height);
            camera.Forward = -camera.Position;
            camera.Up = new Vector3(0.0f, 0.0f, 1.0f);
            camera.Position = camera.center + camera.Forward.Normalized() * -1.0f;
            camera.Projection = Camera.ProjectionType.ORTHOGRAPHICS;
            camera.changeNearFar();
            camera.cametaToTop();
            // The view height is the larger of the mesh's X and Y extents plus 10%: extents of 200
            // by 80 give 220. Abs keeps it positive even if a min is above its max.
            camera.setHeightDirectly(Math.Max(Math.Abs(model.maxRanges.X - model.minRanges.X), Math.Abs(model.maxRanges.Y - model.minRanges.Y)) * 1.1);
        }

        /// <summary>
        /// The parent calls this after changing its uniforms; a closed window ignores it.
        /// </summary>
        public void paramChanged()
        {
            if (IsDisposed || glControl.IsDisposed)
            {
                return;
            }
            glControl.Invalidate();
        }

        private void glControl_Paint(object sender, PaintEventArgs e)
        {
            // Paint can arrive before Load has created the camera.
            if (camera == null)
            {
                return;
            }
            lock (parent.glLockObject)
            {
                glControl.MakeCurrent();
                // The viewport is reset from the current size on every paint, so no resize handler
                // has to do it.
                GL.Viewport(0, 0, glControl.Width, glControl.Height);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                // Mesa skips a glUniform that leaves the value unchanged, and this context would then keep
                // its old copy of the shared program's uniforms (the parent sets them in its own context).
                // Changing modelMat first makes it take them all up again; Render sets the real one.
                parent.calibShader.Use();
                Matrix4 zero = new Matrix4();
                GL.UniformMatrix4(parent.calibShader.GetUniofrmLocation("modelMat"), false, ref zero);
                model.Render(camera, PrimitiveType.Points);

                // Blending is on only for the reference layers, so the mesh drawn before them
                // stays opaque; the layers are drawn as points, then polygons, then lines.
                GL.Enable(EnableCap.Blend);
                renderRefData(parent.refDataPointModel, parent.referenceDataShaderPoint, parent.mio_checkBox_refdata_point, parent.color_refdata_point, parent.trackBar_refdata_point, PrimitiveType.Points, 0);
                renderRefData(parent.refDataPolygonModel, parent.referenceDataShaderPolygon, parent.mio_checkBox_refdata_polygon, parent.color_refdata_polygon, parent.trackBar_refdata_polygon, PrimitiveType.TriangleFan, 1);
                renderRefData(parent.refDataLineModel, parent.referenceDataShaderLine, parent.mio_checkBox_refdata_line, parent.color_refdata_line, parent.trackBar_refdata_line, PrimitiveType.LineStrip, 2);
                GL.Disable(EnableCap.Blend);

                // The swap stays inside the lock so this context is still current when it runs.
                glControl.SwapBuffers();
            }
        }

        // 参照データ：色はラベルの背景色、不透明度はトラックバーの値（1/10単位、初期値8で0.8）
        private void renderRefData(Mesh refModel, Shader shader, CheckBox check, Label color, TrackBar transparency, PrimitiveType mode, int kind)
        {
            // A layer is skipped when it has not been loaded or when its check box is off.
            if (refModel == null || !check.Checked)
            {
                return;
            }
            // The program must be in use before the glUniform calls below, which write to the
            // current program.
            shader.Use();
            // Byte channels become 0..1 floats: a BackColor of (255, 128, 0) gives (1.0, 0.502,
            // 0.0).
            GL.Uniform3(shader.GetUniofrmLocation("ref_color"), color.BackColor.R / 255f, color.BackColor.G / 255f, color.BackColor.B / 255f);
            GL.Uniform1(shader.GetUniofrmLocation("ref_alpha"), transparency.Value / 10.0f);
            refModel.Render(camera, mode, kind);
        }

        private void glControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mouseDown || camera == null)
            {
                return;
            }
            // 左ボタンで回転、右ボタンで平行移動
            if (e.Button == MouseButtons.Left)
            {
                camera.cameraMode = Camera.CameraMode.MODE_ROT;
            }
            if (e.Button == MouseButtons.Right)
            {
                camera.cameraMode = Camera.CameraMode.MODE_TRANSL;
            }
            // If no left or right button is held, the mode from the last drag stays. The delta is
            // in pixels and goes in with the control size.
            camera.UpdatePosition(e.X - lastMousePosition.X, e.Y - lastMousePosition.Y, camera.cameraMode, glControl.Width, glControl.Height);
            lastMousePosition = e.Location;
            glControl.Invalidate();
        }
    }
}
