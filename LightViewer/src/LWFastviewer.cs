/*
 * Shows a point cloud from a file in an OpenTK GL control, with an overlay of nested squares for
 * scale, and lets the user orbit, pan, zoom, clip by a depth band and choose how points are
 * coloured. The constructor builds the colour palette and the flag arrays, and glControl_Load then
 * creates the shaders, loads the mesh, places the camera and builds the scale mesh. Each UI
 * handler updates fields on the form and calls paramChanged, which pushes them to both shaders as
 * uniforms and then schedules a repaint that glControl_Paint carries out. All GL work runs under
 * the static glLockObject, and every repaint request also rewrites the comma-separated view string
 * that saveState builds and restreState reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using OpenTK;

using System.Drawing.Imaging;
using System.Linq;


namespace LightViewer
{
    /// <summary>
    /// OpenTKによる点群描画を行うためのFormです。
    /// </summary>
    public class LWFastviewer : Form
    {
        /// <summary>
        /// The point mesh stays null until Load succeeds, and Paint replaces it when the GPU runs
        /// out of memory. While it is null, Paint only clears the screen.
        /// </summary>
        Mesh dispModel = null;
        /// <summary>
        /// Loaded from the shader files in Load. paramChanged checks it for null before uploading
        /// anything to it.
        /// </summary>
        Shader dispShader = null;

        /// <summary>
        /// Built only when the point file loads. If the load fails it stays null, and Paint then
        /// draws nothing but the clear colour.
        /// </summary>
        Mesh scaleModel = null;
        Shader scaleShader = null;

        /// <summary>
        /// Created in Load. Every handler except Resize uses it without a null check, so each of
        /// them needs Load to have created it first.
        /// </summary>
        public ArcballCamera camera;
        private bool mouseDown;//マウスボタンが押下されたかどうかを示す
        System.Drawing.Point lastMousePosition;//最後のマウスポインタの位置

        /// <summary>
        /// Holds the last string built by saveState, and every safeGlControlInvalidate call
        /// rewrites it.
        /// </summary>
        public string state;
        /// <summary>
        /// The height-colour window in model Z, uploaded as zMinColor and zMaxColor. Both stay 0
        /// until rangeChangedHeightGradation first runs.
        /// </summary>
        float gradationAltMin;
        float gradationAltMax;

        /// <summary>
        /// These start at 50 and 100 until the intensity bar or setManalIntencityValues changes
        /// them. They are uploaded as the shader uniforms of the same names.
        /// </summary>
        float minIntencity = 50.0f;
        float maxIntencity = 100.0f;

        /// <summary>
        /// The form that scrollBarApply searches by control name. It may be null, and then that
        /// step is skipped.
        /// </summary>
        private System.Windows.Forms.Form parent;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox comboBox_pointsize;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label_thinout;
        private System.Windows.Forms.Label label1;
        private OpenTK.GLControl glControl;
        public System.Windows.Forms.CheckBox checkBox_limit_range;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label65;
        public System.Windows.Forms.TextBox textBoxBand;
        public System.Windows.Forms.TextBox textBoxFrontOffset;
        public System.Windows.Forms.CheckBox checkBox_scaleIndicator;
        public System.Windows.Forms.Label ScaleIndicatorColor;
        private System.Windows.Forms.PictureBox pictureBox_side;
        private System.Windows.Forms.PictureBox pictureBox_top;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_colorMode;
        private RangeBarControl.RangeBar rangeBar_height;
        private RangeBarControl.RangeBar rangeBar_intencity;
        private System.Windows.Forms.Label range_min;
        private System.Windows.Forms.Label range_max;
        private System.Windows.Forms.Label range_from;
        private System.Windows.Forms.Label range_to;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel_insq_legend;
        private System.Windows.Forms.Panel panel_0_3;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBox_q7;
        private System.Windows.Forms.CheckBox checkBox_q6;
        private System.Windows.Forms.CheckBox checkBox_q5;
        private System.Windows.Forms.CheckBox checkBox_q4;
        private System.Windows.Forms.CheckBox checkBox_q3;
        private System.Windows.Forms.CheckBox checkBox_q2;
        private System.Windows.Forms.CheckBox checkBox_q1;
        private System.Windows.Forms.CheckBox checkBox_echoLayer1;
        private System.Windows.Forms.CheckBox checkBox_echoLayer2;
        private System.Windows.Forms.CheckBox checkBox_echoLayer3;
        private System.Windows.Forms.CheckBox checkBox_echoLayer4;

        /// <summary>
        /// Holds 256 RGB triples written by CreatePalette and uploaded as the altColors uniform.
        /// </summary>
        public float[] colorFloatArray = new float[256 * 3];
        private bool scaleIndicatorVisible = true;

        bool altColorMode = false;

        /// <summary>
        /// LWFastviewerの新しいインスタンスを初期化します。
        /// </summary>
        public LWFastviewer(string _dispFile, Form _parent)
        {
            // The palette and the 64-slot colour and flag arrays are allocated before the controls
            // are created.
            CreatePalette();
            colors = new OpenTK.Graphics.Color4[64];
            visibleflags = new float[64];
            visibleflags_color = new float[64];

            // glLockObject is static and shared by every viewer, and each new instance replaces
            // it.
            glLockObject = new object();
            InitializeComponent();
            // The wheel handler is attached here in code and is not part of InitializeComponent.
            this.glControl.MouseWheel += new MouseEventHandler(glControl_MouseWheel); // set mousewheel event handler

            // Read in Load and again when Paint reloads the file at a higher thinning rate.
            dispFile = _dispFile;
            
            // Stays 0 until Load selects combo index 1, which runs color_mode_changed and stores
            // that index here.
            colorMode = 0;

            parent = _parent;
        }
        

        /// <summary>
        /// Makes the GL context current, schedules a repaint and refreshes the state string. Every
        /// caller therefore also updates state.
        /// </summary>
        private void safeGlControlInvalidate()
        {
            lock (glLockObject)
            {
                glControl.MakeCurrent();
                this.glControl.Invalidate();
                saveState();
            }
        }

        /// <summary>
        /// Colour channels here are in the range 0 to 1. changeColorVisibles fills them and
        /// paramChanged uploads them as groups_colors.
        /// </summary>
        public OpenTK.Graphics.Color4[] colors;
        /// <summary>
        /// Each slot holds 1.0 for shown or 0.0 for hidden. Class, quality and echo modes all share
        /// this array, so a mode switch rewrites it.
        /// </summary>
        public float[] visibleflags;
        /// <summary>
        /// Keeps only the per-class flags. Quality and echo checkboxes never write to it.
        /// </summary>
        public float[] visibleflags_color;
        /// <summary>
        /// Holds the colour-combo index as a float, because it is uploaded with the float overload
        /// of Uniform1.
        /// </summary>
        private float colorMode;
      
        Color scaleIndicatorColor;

        string dispFile;
        /// <summary>
        /// Copied from the mesh intensity range in Load.
        /// </summary>
        float maxI;
        float minI;
        /// <summary>
        /// The full Z extent of the mesh. rangeChangedHeightGradation maps the 0 to 1000 height bar
        /// onto this span.
        /// </summary>
        float maxZ;
        float minZ;
        /// <summary>
        /// The mesh's practical Z range, copied in Load.
        /// </summary>
        float actminz, actmaxz;
        public static object glLockObject;

        /// <summary>
        /// Fills 256 RGB entries, 768 floats, in index order. The count must match the 256 passed
        /// for the altColors uniform in paramChanged.
        /// </summary>
        void CreatePalette()
        {
            // tnum advances by three for each entry, so it ends at 768.
            int tnum = 0;
            for (int i = 0; i < 256; i++)
            {
                // These starting values are always overwritten through the out parameters.
                float v1 = 0.0f;
                float v2 = 0.0f;
                float v3 = 0.0f;
                // Dividing by 256 instead of 255 keeps the last entry just below the pure-red
                // branch.
                createBeautifulGradation(((float)i) / 256.0f, out v1, out v2, out v3);
                colorFloatArray[tnum++] = v1;
                colorFloatArray[tnum++] = v2;
                colorFloatArray[tnum++] = v3;
            }
        }

        /// <summary>
        /// Maps value in [0,1) to a blue, cyan, green, yellow, red ramp; x goes 0 to 256 and back
        /// twice, once per half of the range, so each quarter fades one channel. Example: value
        /// 0.125 gives cos(pi/2) = 0, x = 128, so g = 0.5 with b = 1.
        /// </summary>
        void createBeautifulGradation(
                double value,
                     out float fr,
                     out float fg,
                     out float fb)
        {
            // Channels are built as integers from 0 to 256, and 256 later becomes exactly 1.0.
            int r = 0;
            int g = 0;
            int b = 0;
            // At 0.0 and 0.5 x is 0; at 0.25 and 0.75 x is 256. The ramp direction therefore
            // alternates between quarters, which keeps neighbouring quarters continuous.
            int x = (int)((-Math.Cos(4 * Math.PI * ((float)value)) / 2 + 0.5) * 256);

            // Values at or above 1 give pure red and values below 0 give pure blue. CreatePalette
            // never reaches 1, because its largest input is 255/256.
            if (value >= 1.0)
            {
                // Pure red, which only inputs of 1 or more reach.
                r = 256; g = 0; b = 0;
            }
            else if (value >= 0.75)
            {
                // From 0.75 to 1, x falls from 256 toward 0, so green fades out under full red.
                // This gives yellow to red.
                r = 256; g = x; b = 0;
            }
            else if (value >= 0.5)
            {
                // From 0.5 to 0.75, x rises from 0 to 256, so red grows under full green. This
                // gives green to yellow.
                r = x; g = 256; b = 0;
            }
            else if (value >= 0.25)
            {
                // From 0.25 to 0.5, blue falls. Example: 0.3 gives cos(1.2·pi) = -0.809 and x =
                // 231, so the colour is (0, 1, 0.902).
                r = 0; g = 256; b = x;
            }
            else if (value >= 0.0)
            {
                // From 0 to 0.25, green rises under full blue. This gives blue to cyan.
                r = 0; g = x; b = 256;
            }
            else
            {
                // Negative inputs give pure blue.
                r = 0; g = 0; b = 256;
            }
            // Dividing by 256 maps 256 to 1.0 and 128 to 0.5.
            fr = ((float)r) / 256;
            fg = ((float)g) / 256;
            fb = ((float)b) / 256;
        }

        private void glControl_MouseWheel(System.Object sender, MouseEventArgs e)
        {
            // Integer division turns one standard wheel notch of 120 into a zoom step of 12.
            camera.Zoom(e.Delta / 10);
            // Reapplies the near and far planes for the new zoom. Its paramChanged also re-uploads
            // the uniforms and requests a repaint.
            limit();
            this.glControl.Invalidate();
        }

        private void glControl_Load(System.Object sender, System.EventArgs e)
        {
            lock (glLockObject)
            {
                glControl.MakeCurrent();
                // The depth test makes nearer points hide farther ones, which is why Paint clears
                // the depth buffer every frame.
                GL.ClearColor(0.2f, 0.2f, 0.2f, 1.0f);
                GL.Enable(EnableCap.DepthTest);

                // The shader paths are relative, so they are resolved against the process's
                // current directory.
                dispShader = Shader.LoadFromFile("Shaders\\DispVS.glsl", "Shaders\\DispFS.glsl");
                dispShader.Use();
                // Passes -1 as the thinning argument. Paint later reloads with twice the rate that
                // this mesh reports.
                dispModel = Mesh.LoadFromPREV3File(dispFile, dispShader, -1);
                // When loading fails, nothing after this point runs. In that case camera,
                // scaleModel and the later UI setup stay unset.
                if (dispModel == null)
                {
                    MessageBox.Show(languageManager.getStr("Nodatatodisplay_en"), languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }
                // Shows the thinning rate, for example "1/4" when thinOutRate is 4.
                label_thinout.Text = "1/" + dispModel.thinOutRate;
                minI = dispModel.minItcy;
                maxI = dispModel.maxItcy;
                // minZ and maxZ later scale the height range bar, so they must be set before
                // color_mode_changed runs.
                minZ = dispModel.minRanges.Z;
                maxZ = dispModel.maxRanges.Z;
                actminz = dispModel.practicalMinRanges.Z;
                actmaxz = dispModel.practicalMaxRanges.Z;
                
                // The camera has to exist before limit() and paramChanged(), because both read it.
                // adjustedDistance depends on camera.Near.
                camera = new ArcballCamera();
                camera.center = dispModel.Position; // カメラの表示対象点はメッシュの位置
                // Multiplying by 1.0f avoids integer division, so an 800 by 600 control gives
                // 1.333 and not 1.
                camera.AspectRatio = this.glControl.Width * 1.0f / this.glControl.Height;
                // Forward is taken from the camera's starting position, and the camera is then
                // placed one unit back from the mesh position along that direction.
                camera.Forward = -camera.Position;//視線の方向と高さの初期化
                camera.Up = new Vector3(0.0f, 0.0f, 1.0f);
                camera.Position = camera.center + camera.Forward.Normalized() * -1.0f;
                camera.Projection = Camera.ProjectionType.ORTHOGRAPHICS;
                
                // At this point scaleShader is still null, so paramChanged uploads only the point
                // shader's uniforms and skips the scale block.
                limit();

                // In this shader the view matrix is not applied, and z is replaced by
                // adjustedDistance. paramChanged sets that to -Near, so the lines sit at the near
                // plane and depth testing never hides them behind the points.
                scaleShader = Shader.LoadFromString(
                    "#version 330\n" +
                    "in vec3 vertex_position;" +
                    "uniform mat4 modelMat;" +
                    "uniform mat4 viewMat;" +
                    "uniform mat4 projMat;" +
                    "uniform vec3 mesh_color;" +
                    "uniform float visibleflg;" +
                    "uniform float adjustedDistance;" +
                    "out vec3 fragment_color;" +
                    "out float visible;" +
                    "void main(){" +
                    "fragment_color = mesh_color;" +
                    "visible = visibleflg;" +
                    "vec3 newPos = vertex_position;" +

                    "newPos.z = adjustedDistance;" + // 常に前面に描画

                    "gl_Position=projMat*modelMat*vec4(newPos,1);" +
                    "}"
                    ,
                    "#version 330\n" +
                    "in vec3 fragment_color;" +
                    "in float visible;" +
                    "void main(){" +
                    "if(visible == 0){" +
                    "discard;" +
                    "}" +
                    "gl_FragColor=vec4(fragment_color,1);" +
                    "}"
                );
                // The shader is made current before the scale mesh is created with it.
                scaleShader.Use();

                List<Vertex> vertices = new List<Vertex>();
                // Six nested squares, from 0.01 to 1000 model units. Each one adds 8 vertices,
                // drawn as 4 line segments, so the mesh holds 48 vertices.
                float[] scales = new float[] { 0.01f, 0.1f, 1.0f, 10.0f, 100.0f, 1000.0f };
                // Squares go into the list from smallest to largest, and each vertex pair forms
                // one segment under PrimitiveType.Lines.
                foreach (float sc in scales)
                {
                    // Every scale except 1 is an axis-aligned square with side sc, centred on the
                    // origin.
                    if (sc != 1.0f)
                    {

                        // For sc = 10 the corners sit at plus or minus 5, so each side is 10 units
                        // long.
                        vertices.Add(new Vertex(new Vector3(-sc / 2, -sc / 2, 0)));
                        vertices.Add(new Vertex(new Vector3(-sc / 2, sc / 2, 0)));

                        vertices.Add(new Vertex(new Vector3(-sc / 2, sc / 2, 0)));
                        vertices.Add(new Vertex(new Vector3(sc / 2, sc / 2, 0)));

                        vertices.Add(new Vertex(new Vector3(sc / 2, sc / 2, 0)));
                        vertices.Add(new Vertex(new Vector3(sc / 2, -sc / 2, 0)));

                        vertices.Add(new Vertex(new Vector3(sc / 2, -sc / 2, 0)));
                        vertices.Add(new Vertex(new Vector3(-sc / 2, -sc / 2, 0)));
                    }
                    else
                    {
                        // The size-1 indicator is drawn as a diamond. Its corners sit 1/sqrt(2),
                        // about 0.7071, from the centre, so each edge is still 1 unit long.
                        float delta = (float)(sc / Math.Sqrt(2));
                        vertices.Add(new Vertex(new Vector3(-delta, 0, 0)));
                        vertices.Add(new Vertex(new Vector3(0, delta, 0)));

                        vertices.Add(new Vertex(new Vector3(0, delta, 0)));
                        vertices.Add(new Vertex(new Vector3(delta, 0, 0)));

                        vertices.Add(new Vertex(new Vector3(delta, 0, 0)));
                        vertices.Add(new Vertex(new Vector3(0, -delta, 0)));

                        vertices.Add(new Vertex(new Vector3(0, -delta, 0)));
                        vertices.Add(new Vertex(new Vector3(-delta, 0, 0)));
                    }
                }
                // This mesh only ever holds the line overlay, and Paint draws it before the
                // points.
                scaleModel = new Mesh(vertices.ToArray(), scaleShader);
            }
            // Runs after the lock is released. paramChanged takes the lock again on its own, and a
            // failed load returns earlier, so none of this runs then.
            camera.cametaToTop();
            paramChanged();

            // Setting SelectedIndex below fires color_mode_changed, so height gradation is applied
            // and uploaded before the first user interaction.
            altColorMode = true;
            camera.cametaToTop();
            safeGlControlInvalidate();

            paramChanged();
            comboBox_colorMode.SelectedIndex = 1;

            

            // The view height is 1.1 times the larger of the X and Y extents. Example: 200 by 150
            // gives 220.
            float d2 = Math.Abs(dispModel.maxRanges.X - dispModel.minRanges.X);
            float d1 = Math.Abs(dispModel.maxRanges.Y - dispModel.minRanges.Y);


            float mmm = (d2 < d1) ? d1 : d2;

            // Sets the view height from the larger extent computed above.
            camera.setHeightDirectly(mmm * 1.1);//region size ver2.18
        }
        /// <summary>
        /// Only RGB is copied and alpha is dropped, to match the vec3 array uniform. The output
        /// length is 3 times the input length.
        /// </summary>
        private float[] ColorsToFloatArray(OpenTK.Graphics.Color4[] colors)
        {
            // Three floats per colour, so the 64 group colours become 192 floats, which matches
            // the 64 vec3 uniform entries.
            float[] returnFloatArray = new float[colors.Length * 3];
            for (int i = 0; i < colors.Length; i++)
            {
                returnFloatArray[3 * i] = colors[i].R;
                returnFloatArray[3 * i + 1] = colors[i].G;
                returnFloatArray[3 * i + 2] = colors[i].B;
            }
            return returnFloatArray;
        }
        private void btn_update_Click(object sender, EventArgs e)
        {
            paramChanged();
        }

        private void txt_zShift_TextChanged(object sender, EventArgs e)
        {
            paramChanged();
        }

        /// <summary>
        /// Pushes every colour, visibility and range value to both shaders and then repaints. A
        /// location below zero means the shader has no such active uniform, and that upload is
        /// skipped.
        /// </summary>
        public void paramChanged()
        {
            // The C# lock can be re-entered by the same thread, so the nested lock in
            // safeGlControlInvalidate does not deadlock.
            lock (glLockObject)
            {
                try
                {
                    // Once the control has been disposed, nothing is uploaded and no repaint is
                    // requested.
                    if (!this.glControl.IsDisposed)
                    {
                        // Uniform calls act on the current context's program in use, so the
                        // context is made current first.
                        glControl.MakeCurrent();
                        if (dispShader != null)
                        {
                            // Each shader is made current before its uniforms are set. The two
                            // shaders are switched in turn within this one call.
                            dispShader.Use();

                            // Receives heights in model Z without baseZ, which the range labels
                            // add only for display.
                            int loc3 = dispShader.GetUniofrmLocation("zMaxColor");
                            if (loc3 >= 0)
                            {
                                GL.Uniform1(loc3, this.gradationAltMax);
                            }
                            int loc4 = dispShader.GetUniofrmLocation("zMinColor");
                            if (loc4 >= 0)
                            {
                                GL.Uniform1(loc4, this.gradationAltMin);
                            }
                            int loc5 = dispShader.GetUniofrmLocation("colorMode");
                            if (loc5 >= 0)
                            {
                                GL.Uniform1(loc5, colorMode);
                            }
                            // Only a shader that declares altColors receives the palette.
                            int loc6 = dispShader.GetUniofrmLocation("altColors");
                            if (loc6 >= 0)
                            {
                                // This always sends 256 vec3 entries from colorFloatArray.
                                GL.Uniform3(loc6, 256, colorFloatArray);
                            }
                            int loc7 = dispShader.GetUniofrmLocation("groups_colors");
                            if (loc7 >= 0)
                            {
                                // This sends 64 entries, so colors must hold at least 64 elements.
                                GL.Uniform3(loc7, 64, ColorsToFloatArray(colors));
                            }
                            int loc8 = dispShader.GetUniofrmLocation("visibleflags");
                            if (loc8 >= 0)
                            {
                                // Sends all 64 flags. Slots that no checkbox sets keep their last
                                // value.
                                GL.Uniform1(loc8, 64, visibleflags);
                            }
                            int loc9 = dispShader.GetUniofrmLocation("minIntencity");
                            if (loc9 >= 0)
                            {
                                GL.Uniform1(loc9, minIntencity);
                            }
                            int loc10 = dispShader.GetUniofrmLocation("maxIntencity");
                            if (loc10 >= 0)
                            {
                                GL.Uniform1(loc10, maxIntencity);
                            }
                        }
                        // This stays null during the early limit() call in Load, so the scale
                        // uniforms are skipped then.
                        if (scaleShader != null)
                        {
                            scaleShader.Use();
                            // Label colours run from 0 to 255 and are scaled to 0 to 1. The
                            // default (50, 153, 171) becomes about (0.196, 0.6, 0.671).
                            Vector3 scaleColor = new Vector3((float)(ScaleIndicatorColor.BackColor.R) / 255,
                                                             (float)(ScaleIndicatorColor.BackColor.G) / 255,
                                                             (float)(ScaleIndicatorColor.BackColor.B) / 255);

                            int loc1 = scaleShader.GetUniofrmLocation("mesh_color");
                            if (loc1 >= 0)
                            {
                                GL.Uniform3(loc1, scaleColor);
                            }

                            int loc2 = scaleShader.GetUniofrmLocation("visibleflg");
                            if (loc2 >= 0)
                            {
                                // A value of 0 makes the fragment shader discard every scale
                                // fragment, which hides the overlay.
                                GL.Uniform1(loc2, checkBox_scaleIndicator.Checked ? 1.0f : 0.0f);
                            }
                            int loc10 = scaleShader.GetUniofrmLocation("adjustedDistance");
                            if (loc10 >= 0)
                            {
                                // The negative near distance places the scale lines at the near
                                // plane in view space.
                                GL.Uniform1(loc10, -1.0f* camera.Near);
                            }
                        }
                        // Called inside this lock, so each parameter change repaints and refreshes
                        // state.
                        safeGlControlInvalidate();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is caught and not rethrown, so callers continue as if the
                    // upload had finished.
                    string xx = ex.Message;
                }
            }
        }

        private void glControl_Paint(object sender, PaintEventArgs e)
        {
            lock (glLockObject)
            {
                glControl.MakeCurrent();
                // Colour and depth are cleared together, so depth left from the previous frame
                // cannot hide points.
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

                // SwapBuffers still runs so the cleared frame is shown.
                if (scaleModel == null || dispModel == null)
                {
                    glControl.SwapBuffers();
                    return;
                }

                // The scale lines are drawn before the points.
                scaleModel.Render(camera, PrimitiveType.Lines);

                // A false return from Render is treated as GPU memory exhaustion. The file is
                // reloaded with the thinning rate doubled, for example 1/2 becoming 1/4. The old
                // mesh is released first so its memory can be collected.
                if (!dispModel.Render(camera, PrimitiveType.Points))
                {
                    // The rate is read before the mesh reference is dropped, because it is needed
                    // for the reload.
                    int dispRate = dispModel.thinOutRate;
                    dispModel = null;
                    GC.Collect();
                    MessageBox.Show(languageManager.getStr("OutOfGPUMemoryIncreaseThinRate_en"), languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // If the reload also returns null, later paints show only the clear colour.
                    dispModel = Mesh.LoadFromPREV3File(dispFile, dispShader,dispRate*2);
                    if (dispModel != null)
                    {
                        // Shows the new rate, for example "1/8" after a rate of 4 doubles.
                        label_thinout.Text = "1/" + dispModel.thinOutRate;
                    }

                }


                // The swap happens inside the lock, so another GL user cannot take the context in
                // the middle of a frame.
                glControl.SwapBuffers();
            }
        }

        private void glControl_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            // Recording the press point makes the first move measure from where the button went
            // down.
            lastMousePosition = e.Location;
        }

        private void glControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // The left button rotates and the right button pans. With any other button the
                // previous mode is kept.
                if (e.Button == MouseButtons.Left)
                {
                    camera.cameraMode = Camera.CameraMode.MODE_ROT;
                }
                if (e.Button == MouseButtons.Right)
                {
                    camera.cameraMode = Camera.CameraMode.MODE_TRANSL;
                }
                System.Drawing.Point mp = e.Location;
                // Movement is measured from the last handled position, so each event applies only
                // the increment since the previous one.
                int wdx = mp.X - lastMousePosition.X;
                int wdy = mp.Y - lastMousePosition.Y;
                // Passes the pixel deltas, the chosen mode and the control size to the camera.
                camera.UpdatePosition(wdx, wdy, camera.cameraMode, this.glControl.Width, this.glControl.Height);

                // Near and far are recomputed after every drag step, and paramChanged re-uploads
                // the scale overlay's near-plane depth.
                limit(); //ver2.2



                lastMousePosition = mp;
                safeGlControlInvalidate();
            }
        }


        private void glControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Moves made after release leave the camera unchanged until the next press.
            mouseDown = false;
        }

        private void glControl_Resize(object sender, EventArgs e)
        {
            // The viewport tracks the control's pixel size, so the image fills the whole control
            // after a resize.
            GL.Viewport(0, 0, this.glControl.Width, this.glControl.Height);
            // Resize can fire before Load has created the camera.
            if (camera != null)
            {
                camera.AspectRatio = this.glControl.Width * 1.0f / this.glControl.Height;
            }
            
        }

        /// <summary>
        /// Has the same effect as pictureBox_top_Click.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e)
        {
            camera.cametaToTop();
            safeGlControlInvalidate();
        }

        /// <summary>
        /// Has the same effect as pictureBox_side_Click.
        /// </summary>
        private void pictureBox10_Click(object sender, EventArgs e)
        {
            camera.cameraTo0degree();
            safeGlControlInvalidate();
        }

        private void comboBox_pointsize_SelectedValueChanged(object sender, EventArgs e)
        {
            int tv = 1;
            // Text that is not an integer leaves the point size unchanged.
            if (int.TryParse(this.comboBox_pointsize.Text, out tv))
            {
                lock (glLockObject)
                {
                    glControl.MakeCurrent();
                    // Sets the rasterised point diameter in pixels, so "3" draws 3-pixel points.
                    // It affects every later draw in this context.
                    GL.PointSize(tv);
                    safeGlControlInvalidate();
                }
            }
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to TextChanged on both band boxes and to Click on the clip checkbox.
        /// </summary>
        private void limitChanged(object sender, EventArgs e)
        {
            limit();
        }

        private void checkBox_limit_range_CheckedChanged(object sender, EventArgs e)
        {
            // The clip checkbox also has Click wired to limitChanged, so one click runs limit()
            // through both handlers.
            limit();    
        }
        /// <summary>
        /// With clipping off, the camera's own near/far are used. With it on, band width and front
        /// offset come from the text boxes. If either fails to parse, near/far stay as they were.
        /// The shaders are re-uploaded either way.
        /// </summary>
        private void limit()
        {
            if (checkBox_limit_range.Checked == false)
            {
                // Without clipping, near and far come from the camera's own calculation.
                camera.changeNearFar();
            }
            else
            {
                // TryParse overwrites these starting values, writing zero when it fails. They take
                // effect only after both parses succeed.
                float fo = 0.0f;
                float fb = 100.0f;
                if (float.TryParse(textBoxBand.Text, out fb) &&
                    float.TryParse(textBoxFrontOffset.Text, out fo))
                {
                    // The band width is passed first and the front offset second.
                    camera.changeNearFar(fb, fo);
                }
            }
            // Runs in both branches, so the scale overlay's depth follows the new near plane.
            paramChanged();
        }
        private void limitChangeByKey(object sender, KeyEventArgs e)
        {
            // Other keys are ignored here and handled normally by the control.
            if ((e.KeyCode == Keys.Up) ||
                (e.KeyCode == Keys.Down) ||
                (e.KeyCode == Keys.Right) ||
                (e.KeyCode == Keys.Left) ||
                (e.KeyCode == Keys.PageUp) ||
                (e.KeyCode == Keys.PageDown))
            {

                // With clipping off, these keys leave the band boxes untouched.
                if (checkBox_limit_range.Checked)
                {
                    changeRange(e);
                    limit();
                }
            }
        }
        /// <summary>
        /// Arrow and page keys nudge the clip values. PageUp and PageDown move the front offset by
        /// 1, or 10 with Shift. Up and Down move it by 0.01, or 0.1 with Shift. Left and Right
        /// resize the band. If either box does not hold a number, nothing changes.
        /// </summary>
        private void changeRange(KeyEventArgs e)
        {
            // Parses as double, while limit() parses the same text as float.
            double bandWidth;
            double front;
            if (!double.TryParse(textBoxBand.Text, out bandWidth) ||
                !double.TryParse(textBoxFrontOffset.Text, out front))
            {
                return;
            }

            if((e.KeyCode == Keys.PageUp)){
                if (e.Shift)
                {
                    front = front + 10.0;
                }
                else
                {
                    front = front + 1.0;
                }
            }
            else if ((e.KeyCode == Keys.PageDown))
            {
                if (e.Shift)
                {
                    front = front - 10.0;
                }
                else
                {
                    front = front - 1.0;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (e.Shift)
                {
                    front = front + 0.1;
                }
                else
                {
                    // Example: a front offset of 2.00 with Up becomes 2.01, shown as "2.01".
                    front = front + 0.01;

                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (e.Shift)
                {
                    front = front - 0.1; 
                }
                else
                {
                    front = front - 0.01; 
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // The band step grows with the band size: 100 above 500, 10 above 100, 1 from 1
                // upward, otherwise 0.1. Example: 150 grows to 160, or to 190 with Shift, since
                // Shift multiplies the step by 4.
                double changeRate = 100.0;
                if (Math.Abs(bandWidth) > 500)
                {
                    changeRate = 100;
                }
                else if (Math.Abs(bandWidth) > 100)
                {
                    changeRate = 10;
                }
                else if(Math.Abs(bandWidth) >= 1.0)
                {
                    changeRate = 1.0;
                }
                else
                {
                    changeRate = 0.1;
                }

                // 0.05 is the smallest band. From there, Right goes straight to 0.1 instead of
                // adding a step.
                if (bandWidth == 0.05)
                {
                    bandWidth = 0.1;
                }
                else
                {
                    if (e.Shift)
                    {
                        changeRate = changeRate * 4;
                    }
                    // The band is capped at 2000.
                    if (bandWidth + changeRate >= 2000.0)
                    {
                        bandWidth = 2000.0;
                    }
                    else
                    {
                        bandWidth = bandWidth + changeRate;
                    }
                }

                // Bands of 10 or more are kept as whole numbers.
                if (bandWidth >= 10)
                {
                    // Example: 9.5 plus a step of 1 gives 10.5, which is floored to 10.
                    bandWidth = Math.Floor(bandWidth);
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                double changeRate = 100.0;
                if (Math.Abs(bandWidth) > 500)
                {
                    changeRate = 100;
                }
                else if (Math.Abs(bandWidth) > 100)
                {
                    changeRate = 10;
                }
                else if (Math.Abs(bandWidth) > 1.0)
                {
                    // This is strictly greater than 1, unlike the Right branch. A band of exactly
                    // 1.0 therefore shrinks by 0.1 to 0.9.
                    changeRate = 1.0;
                }
                else
                {
                    changeRate = 0.1;
                }

                // Shrinking to or below 0.1 lands on the 0.05 floor, so the band never reaches
                // zero or goes negative.
                if (bandWidth <= 0.1)
                {
                    bandWidth = 0.05;
                }
                else
                {
                    if (e.Shift)
                    {
                        changeRate = changeRate * 4;
                    }
                    // Example: 3 with Shift uses a step of 4. Since 3 - 4 = -1 is below 0.1, the
                    // band lands on 0.05.
                    if (bandWidth - changeRate < 0.1)
                    {
                        bandWidth = 0.05;
                    }
                    else
                    {
                        bandWidth = bandWidth - changeRate;
                    }
                }
                if (bandWidth >= 10)
                {
                    bandWidth = Math.Floor(bandWidth);
                }
            }
            // Decimals depend on the size of the band: two places below 0.1, one place below 1,
            // none otherwise.
            if (bandWidth <0.1)
            {
                // Assigning Text also raises TextChanged, which calls limit(). The explicit
                // limit() calls therefore repeat that work.
                textBoxBand.Text = bandWidth.ToString("F2");
            }
            else if (bandWidth < 1.0)
            {
                textBoxBand.Text = bandWidth.ToString("F1");
            }
            else
            {
                // Whole-number bands are shown without decimals, so 160.0 becomes "160".
                textBoxBand.Text = ((int)Math.Floor(bandWidth)).ToString("");
            }
            // The front offset always shows two decimals, so 1.5 becomes "1.50".
            textBoxFrontOffset.Text = front.ToString("F2");

            if (checkBox_limit_range.Checked)
            {
                limit();
            }

        } 
        private void checkBox_scaleIndicator_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state and colour are copied to fields, but paramChanged reads the
            // controls directly.
            scaleIndicatorVisible = checkBox_scaleIndicator.Checked;
            scaleIndicatorColor = ScaleIndicatorColor.BackColor;
            paramChanged();
        }
        private void ScaleIndicatorColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // The dialog opens at the label's current colour. On Cancel the colour stays as it
            // was, and the uniforms are still re-uploaded.
            cd.Color = ((Label)sender).BackColor;
            cd.AllowFullOpen = true;
            cd.SolidColorOnly = false;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                ((Label)sender).BackColor = cd.Color;
            }
            paramChanged();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes 22 comma-separated fields ending in a trailing comma. The order is camera
        /// position, forward, up, near, far, window width and height, scale on/off and RGB, clip
        /// on/off, band, front offset, colour mode and point size. restreState reads the fields by
        /// these fixed indices.
        /// </summary>
        public string saveState()
        {
            string separator = ",";
            string strVal = "";
            // Numbers use the default ToString, so they are written in the current culture's
            // format.
            strVal += camera.Position.X.ToString() + separator;
            strVal += camera.Position.Y.ToString() + separator;
            strVal += camera.Position.Z.ToString() + separator;

            strVal += camera.Forward.X.ToString() + separator;
            strVal += camera.Forward.Y.ToString() + separator;
            strVal += camera.Forward.Z.ToString() + separator;

            strVal += camera.Up.X.ToString() + separator;
            strVal += camera.Up.Y.ToString() + separator;
            strVal += camera.Up.Z.ToString() + separator;

            strVal += camera.Near.ToString() + separator;
            strVal += camera.Far.ToString() + separator;

            strVal += this.Width.ToString() + separator;
            strVal += this.Height.ToString() + separator;

            strVal += (checkBox_scaleIndicator.Checked ? "1" : "0") + separator;
            strVal += ScaleIndicatorColor.BackColor.R.ToString() + separator;
            strVal += ScaleIndicatorColor.BackColor.G.ToString() + separator;
            strVal += ScaleIndicatorColor.BackColor.B.ToString() + separator;


            strVal += (checkBox_limit_range.Checked ? "1" : "0") + separator;
            strVal += textBoxBand.Text + separator;
            strVal += textBoxFrontOffset.Text + separator;
            strVal += ((int)colorMode).ToString() + separator;
            strVal += comboBox_pointsize.Text + separator;
            // Stores the string as well as returning it, so state always holds the last one built.
            state = strVal;
            return strVal;
        }
        /// <summary>
        /// The string must follow the field order of saveState. Fields that are missing or not
        /// numeric throw.
        /// </summary>
        public void restreState(string stateString)
        {
            // The trailing comma adds an empty 23rd element, which is never read.
            string[] splitVal = stateString.Split(',');

            // Camera values are set directly. Nothing is re-uploaded here, so the overlay's
            // near-plane depth changes only at the next paramChanged.
            this.camera.Position = new Vector3(float.Parse(splitVal[0]), float.Parse(splitVal[1]), float.Parse(splitVal[2]));
            this.camera.Forward = new Vector3(float.Parse(splitVal[3]), float.Parse(splitVal[4]), float.Parse(splitVal[5]));
            this.camera.Up = new Vector3(float.Parse(splitVal[6]), float.Parse(splitVal[7]), float.Parse(splitVal[8]));
            this.camera.Near = float.Parse(splitVal[9]);
            this.camera.Far = float.Parse(splitVal[10]);
            // These set the form's size, not the GL control's size.
            this.Width = int.Parse(splitVal[11]);
            this.Height = int.Parse(splitVal[12]);
            // Any value other than "0" counts as checked. If the state changes, CheckedChanged
            // runs and calls paramChanged.
            this.checkBox_scaleIndicator.Checked = splitVal[13] != "0";
            this.ScaleIndicatorColor.BackColor = Color.FromArgb(int.Parse(splitVal[14]), int.Parse(splitVal[15]), int.Parse(splitVal[16]));

            this.checkBox_limit_range.Checked = splitVal[17] != "0";
            // A changed text raises TextChanged, which runs limit(). Near and far are then set
            // again through changeNearFar and are not kept from fields 9 and 10.
            this.textBoxBand.Text = splitVal[18];
            this.textBoxFrontOffset.Text = splitVal[19];
            // Any saved mode other than "0" becomes 1, so other modes are restored as mode 1.
            this.colorMode = (splitVal[20] == "0") ? 0.0f : 1.0f;
            this.comboBox_pointsize.Text = splitVal[21];

        }
        private void pictureBox_top_Click(object sender, EventArgs e)
        {
            camera.cametaToTop();
            safeGlControlInvalidate();
        }

        private void pictureBox_side_Click(object sender, EventArgs e)
        {
            camera.cameraTo0degree();
            safeGlControlInvalidate();
        }

        private void range_min_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Combo index 1 is height, 2 intensity, 3 and 7 per-class colours, 4 quality and 5 and 6
        /// echo layer. Only the matching legend and range controls are shown.
        /// </summary>
        private void color_mode_changed(object sender, EventArgs e)
        {
            rangeBar_height.Visible = (comboBox_colorMode.SelectedIndex == 1);//height gradation
            rangeBar_intencity.Visible = (comboBox_colorMode.SelectedIndex == 2);//intencity 


            this.range_min.Visible = (comboBox_colorMode.SelectedIndex == 1) || (comboBox_colorMode.SelectedIndex == 2);
            this.range_max.Visible = (comboBox_colorMode.SelectedIndex == 1) || (comboBox_colorMode.SelectedIndex == 2);
            this.range_from.Visible = (comboBox_colorMode.SelectedIndex == 1) || (comboBox_colorMode.SelectedIndex == 2);
            this.range_to.Visible = (comboBox_colorMode.SelectedIndex == 1) || (comboBox_colorMode.SelectedIndex == 2);
            this.panel_insq_legend.Visible = (comboBox_colorMode.SelectedIndex == 4);                                 //quality legend

            this.panel_0_3.Visible = (comboBox_colorMode.SelectedIndex == 5) || (comboBox_colorMode.SelectedIndex == 6);                                 //echoLayerNumb

            if (comboBox_colorMode.SelectedIndex == 1)
            {
                // rangeChangedHeightGradation reads dispModel.baseZ, so this needs a loaded mesh.
                rangeChangedHeightGradation();

            }
            else if (comboBox_colorMode.SelectedIndex == 2)
            {
                rangeChangedIntensity();
            }


            // colorMode is assigned after the range helpers, which already upload. The final
            // paramChanged sends the new mode together with the refreshed flags.
            this.colorMode = comboBox_colorMode.SelectedIndex;

            if ((comboBox_colorMode.SelectedIndex == 3) ||
                (comboBox_colorMode.SelectedIndex == 7))
            {
                for (int i = 0; i < 64; i++)
                {
                    // This restores the per-class flags last given to changeColorVisibles. The
                    // quality and echo modes overwrite the first slots of visibleflags.
                    this.visibleflags[i] = this.visibleflags_color[i];
                }
            }
            else if (comboBox_colorMode.SelectedIndex == 4)
            {

                // Quality checkboxes q1 to q7 map to slots 0 to 6, so unchecking q3 hides slot 2.
                this.visibleflags[0] = (this.checkBox_q1.Checked) ? 1.0f : 0.0f;
                this.visibleflags[1] = (this.checkBox_q2.Checked) ? 1.0f : 0.0f;
                this.visibleflags[2] = (this.checkBox_q3.Checked) ? 1.0f : 0.0f;
                this.visibleflags[3] = (this.checkBox_q4.Checked) ? 1.0f : 0.0f;
                this.visibleflags[4] = (this.checkBox_q5.Checked) ? 1.0f : 0.0f;
                this.visibleflags[5] = (this.checkBox_q6.Checked) ? 1.0f : 0.0f;
                this.visibleflags[6] = (this.checkBox_q7.Checked) ? 1.0f : 0.0f;
            }
            else if ((comboBox_colorMode.SelectedIndex == 5)||
                     (comboBox_colorMode.SelectedIndex == 6))
                {
                    // Echo checkboxes 1 to 4 map to slots 0 to 3.
                    this.visibleflags[0] = (this.checkBox_echoLayer1.Checked) ? 1.0f : 0.0f;
                    this.visibleflags[1] = (this.checkBox_echoLayer2.Checked) ? 1.0f : 0.0f;
                    this.visibleflags[2] = (this.checkBox_echoLayer3.Checked) ? 1.0f : 0.0f;
                    this.visibleflags[3] = (this.checkBox_echoLayer4.Checked) ? 1.0f : 0.0f;                
            }
             paramChanged();
        }
        /// <summary>
        /// Both arrays may hold at most 64 entries, the size of colors and visibleflags. A copy of
        /// the flags is kept so class mode can restore them after another mode has changed them.
        /// </summary>
        public void changeColorVisibles(System.Drawing.Color[] p_colors, bool[] p_visibleflags)
        {
            for (int i = 0; i < p_colors.Length; i++)
            {
                // The byte is divided as a float, so 255 becomes 1.0 and 128 becomes about 0.502.
                this.colors[i].R = (float)(p_colors[i].R / 255.0f);
                this.colors[i].G = (float)(p_colors[i].G / 255.0f);
                this.colors[i].B = (float)(p_colors[i].B / 255.0f);
            }
            // The two loops are independent, so the colour and flag arrays may have different
            // lengths.
            for (int i = 0; i < p_visibleflags.Length; i++)
            {
                this.visibleflags[i] = (p_visibleflags[i]) ? 1.0f : 0.0f;
                this.visibleflags_color[i] = this.visibleflags[i];
            }
            paramChanged();        
        }

        private void rangeBar_intencity_ValueChanged(object sender, EventArgs e)
        {
            rangeChangedIntensity();
        }

        private void rangeBar_height_ValueChanged(object sender, EventArgs e)
        {
            rangeChangedHeightGradation();
        }
        private void rangeChangedIntensity()
        {
            // The intensity bar runs from 0 to 255. Its two thumbs become the shader range
            // directly.
            this.maxIntencity = (float)rangeBar_intencity.ValueRight;
            this.minIntencity = (float)rangeBar_intencity.ValueLeft;


            // The end labels are fixed text, while from and to show the raw thumb values from 0 to
            // 255.
            this.range_min.Text = "0(%)";
            this.range_max.Text = "300(%)";
            this.range_from.Text = minIntencity.ToString();
            this.range_to.Text = maxIntencity.ToString();
            // Mirrors the new range into the parent form's text boxes before uploading.
            scrollBarApply();
            paramChanged();
        }
        /// <summary>
        /// Copies the intensity range into the parent form's manualIntensityFrom/To fields, found
        /// by name under panel5 and panel_xyzoffset. Exceptions are ignored, so a different parent
        /// layout only skips this step.
        /// </summary>
        private void scrollBarApply(){
            if ((this.parent != null))
            {
                try
                {
                    // Only direct children are checked at each of the three levels, so controls
                    // nested any deeper are not found.
                    foreach (System.Windows.Forms.Control c in this.parent.Controls)
                    {
                        if (c.Name == "panel5")
                        {
                            foreach (System.Windows.Forms.Control c02 in c.Controls)
                            {
                                if (c02.Name == "panel_xyzoffset")
                                {
                                    foreach (System.Windows.Forms.Control c03 in c02.Controls)
                                    {
                                        if (c03.Name == "manualIntensityFrom")
                                        {
                                            // With an empty format the default conversion is used,
                                            // so 50 becomes "50".
                                            c03.Text = minIntencity.ToString("");
                                        }
                                        else if (c03.Name == "manualIntensityTo")
                                        {
                                            c03.Text = maxIntencity.ToString("");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                
                }
            }
        }
        private void rangeChangedHeightGradation()
        {
            // The height bar runs from 0 to 1000 and maps linearly onto minZ to maxZ. Example:
            // with minZ 10, maxZ 30 and a thumb at 500, the result is 10 + 0.02 * 500 = 20.
            gradationAltMax = (float)(minZ + ((float)((maxZ - minZ) / 1000.0f) * rangeBar_height.ValueRight));
            gradationAltMin = (float)(minZ + ((float)((maxZ - minZ) / 1000.0f) * rangeBar_height.ValueLeft));

            // The labels add baseZ to the stored heights for display, while the shader receives
            // values without it.
            this.range_min.Text = (dispModel.baseZ + minZ).ToString("F1") + "(m)";
            this.range_max.Text = (dispModel.baseZ + maxZ).ToString("F1") + "(m)";
            this.range_from.Text = (dispModel.baseZ + gradationAltMin).ToString("F1");
            this.range_to.Text = (dispModel.baseZ + gradationAltMax).ToString("F1");

            // Uploads the new zMinColor and zMaxColor and repaints.
            paramChanged();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// These checkboxes only affect visibleflags in the mode they belong to. In other modes the
        /// flags stay as they are, and the shaders are still re-uploaded.
        /// </summary>
        private void checkBox_echoLayer_or_quality_CheckedChanged(object sender, EventArgs e)
        {
            if (comboBox_colorMode.SelectedIndex == 4)
            {
                // Quality mode writes slots 0 to 6 from q1 to q7.
                this.visibleflags[0] = (this.checkBox_q1.Checked) ? 1.0f : 0.0f;
                this.visibleflags[1] = (this.checkBox_q2.Checked) ? 1.0f : 0.0f;
                this.visibleflags[2] = (this.checkBox_q3.Checked) ? 1.0f : 0.0f;
                this.visibleflags[3] = (this.checkBox_q4.Checked) ? 1.0f : 0.0f;
                this.visibleflags[4] = (this.checkBox_q5.Checked) ? 1.0f : 0.0f;
                this.visibleflags[5] = (this.checkBox_q6.Checked) ? 1.0f : 0.0f;
                this.visibleflags[6] = (this.checkBox_q7.Checked) ? 1.0f : 0.0f;
            }
            else if ((comboBox_colorMode.SelectedIndex == 5) ||
                     (comboBox_colorMode.SelectedIndex == 6))
            {
                // Both echo modes write slots 0 to 3 from the four echo checkboxes.
                this.visibleflags[0] = (this.checkBox_echoLayer1.Checked) ? 1.0f : 0.0f;
                this.visibleflags[1] = (this.checkBox_echoLayer2.Checked) ? 1.0f : 0.0f;
                this.visibleflags[2] = (this.checkBox_echoLayer3.Checked) ? 1.0f : 0.0f;
                this.visibleflags[3] = (this.checkBox_echoLayer4.Checked) ? 1.0f : 0.0f;
            }
            paramChanged();        
        }

        private void OpenTKBasicSampleForm_Load(object sender, EventArgs e)
        {
            // Creates a languageManager instance when the form loads. The messages elsewhere are
            // read through the static languageManager.getStr.
            languageManager xx = new languageManager();
        }

        /// <summary>
        /// When both values are zero, the full range 0 to 255 is used. Moving the bar thumbs may
        /// raise ValueChanged, which then applies the range through rangeChangedIntensity.
        /// </summary>
        public void setManalIntencityValues(int val0,int val1)
        {
            if ((val0 == 0) && (val1 == 0))
            {
                val1 = 255;
            }
            // The fields are set before the bar, so they hold the values even if no ValueChanged
            // event fires. Example: (10, 200) gives min 10 and max 200.
            this.maxIntencity = (float)val1;
            this.minIntencity = (float)val0;

            // ValueLeft is set before ValueRight.
            rangeBar_intencity.ValueLeft = val0;
            rangeBar_intencity.ValueRight = val1;

        
        }


        protected override void Dispose(bool disposing)
        {
            // components holds the form's non-control components. base.Dispose then disposes the
            // child controls, including the GL control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies the localised resources, and sets the colours and the
        /// range bar limits, 0 to 1000 for height and 0 to 255 for intensity. It also wires the
        /// handlers. The GL control gets Load, Paint, mouse, key and resize events, and both band
        /// boxes send TextChanged to limitChanged. The colour combo sends SelectedValueChanged to
        /// color_mode_changed. The GL control, the clip checkbox and both band boxes send KeyDown
        /// to limitChangeByKey. Layout is suspended during setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightViewer.LWFastviewer));
            this.comboBox_pointsize = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label_thinout = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.glControl = new OpenTK.GLControl();
            this.checkBox_limit_range = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.textBoxBand = new System.Windows.Forms.TextBox();
            this.textBoxFrontOffset = new System.Windows.Forms.TextBox();
            this.checkBox_scaleIndicator = new System.Windows.Forms.CheckBox();
            this.ScaleIndicatorColor = new System.Windows.Forms.Label();
            this.pictureBox_side = new System.Windows.Forms.PictureBox();
            this.pictureBox_top = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_colorMode = new System.Windows.Forms.ComboBox();
            this.rangeBar_height = new RangeBarControl.RangeBar();
            this.rangeBar_intencity = new RangeBarControl.RangeBar();
            this.range_min = new System.Windows.Forms.Label();
            this.range_max = new System.Windows.Forms.Label();
            this.range_from = new System.Windows.Forms.Label();
            this.range_to = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel_insq_legend = new System.Windows.Forms.Panel();
            this.checkBox_q7 = new System.Windows.Forms.CheckBox();
            this.checkBox_q6 = new System.Windows.Forms.CheckBox();
            this.checkBox_q5 = new System.Windows.Forms.CheckBox();
            this.checkBox_q4 = new System.Windows.Forms.CheckBox();
            this.checkBox_q3 = new System.Windows.Forms.CheckBox();
            this.checkBox_q2 = new System.Windows.Forms.CheckBox();
            this.checkBox_q1 = new System.Windows.Forms.CheckBox();
            this.panel_0_3 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBox_echoLayer1 = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBox_echoLayer2 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox_echoLayer3 = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox_echoLayer4 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_side)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_top)).BeginInit();
            this.panel_insq_legend.SuspendLayout();
            this.panel_0_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_pointsize
            // 
            resources.ApplyResources(this.comboBox_pointsize, "comboBox_pointsize");
            this.comboBox_pointsize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.comboBox_pointsize.ForeColor = System.Drawing.Color.White;
            this.comboBox_pointsize.FormattingEnabled = true;
            this.comboBox_pointsize.Items.AddRange(new object[] {
            resources.GetString("comboBox_pointsize.Items"),
            resources.GetString("comboBox_pointsize.Items1"),
            resources.GetString("comboBox_pointsize.Items2"),
            resources.GetString("comboBox_pointsize.Items3"),
            resources.GetString("comboBox_pointsize.Items4"),
            resources.GetString("comboBox_pointsize.Items5"),
            resources.GetString("comboBox_pointsize.Items6"),
            resources.GetString("comboBox_pointsize.Items7"),
            resources.GetString("comboBox_pointsize.Items8"),
            resources.GetString("comboBox_pointsize.Items9")});
            this.comboBox_pointsize.Name = "comboBox_pointsize";
            this.comboBox_pointsize.SelectedValueChanged += new System.EventHandler(this.comboBox_pointsize_SelectedValueChanged);
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Name = "label66";
            // 
            // label_thinout
            // 
            resources.ApplyResources(this.label_thinout, "label_thinout");
            this.label_thinout.ForeColor = System.Drawing.Color.White;
            this.label_thinout.Name = "label_thinout";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // glControl
            // 
            resources.ApplyResources(this.glControl, "glControl");
            this.glControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.glControl.Name = "glControl";
            this.glControl.VSync = false;
            this.glControl.Load += new System.EventHandler(this.glControl_Load);
            this.glControl.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl_Paint);
            this.glControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.limitChangeByKey);
            this.glControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseDown);
            this.glControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseMove);
            this.glControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControl_MouseUp);
            this.glControl.Resize += new System.EventHandler(this.glControl_Resize);
            // 
            // checkBox_limit_range
            // 
            resources.ApplyResources(this.checkBox_limit_range, "checkBox_limit_range");
            this.checkBox_limit_range.ForeColor = System.Drawing.Color.White;
            this.checkBox_limit_range.Name = "checkBox_limit_range";
            this.checkBox_limit_range.UseVisualStyleBackColor = true;
            this.checkBox_limit_range.CheckedChanged += new System.EventHandler(this.checkBox_limit_range_CheckedChanged);
            this.checkBox_limit_range.Click += new System.EventHandler(this.limitChanged);
            this.checkBox_limit_range.KeyDown += new System.Windows.Forms.KeyEventHandler(this.limitChangeByKey);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.ForeColor = System.Drawing.Color.White;
            this.label65.Name = "label65";
            // 
            // textBoxBand
            // 
            resources.ApplyResources(this.textBoxBand, "textBoxBand");
            this.textBoxBand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBoxBand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBand.ForeColor = System.Drawing.Color.White;
            this.textBoxBand.Name = "textBoxBand";
            this.textBoxBand.TextChanged += new System.EventHandler(this.limitChanged);
            this.textBoxBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.limitChangeByKey);
            // 
            // textBoxFrontOffset
            // 
            resources.ApplyResources(this.textBoxFrontOffset, "textBoxFrontOffset");
            this.textBoxFrontOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBoxFrontOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFrontOffset.ForeColor = System.Drawing.Color.White;
            this.textBoxFrontOffset.Name = "textBoxFrontOffset";
            this.textBoxFrontOffset.TextChanged += new System.EventHandler(this.limitChanged);
            this.textBoxFrontOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.limitChangeByKey);
            // 
            // checkBox_scaleIndicator
            // 
            resources.ApplyResources(this.checkBox_scaleIndicator, "checkBox_scaleIndicator");
            this.checkBox_scaleIndicator.Checked = true;
            this.checkBox_scaleIndicator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_scaleIndicator.ForeColor = System.Drawing.Color.White;
            this.checkBox_scaleIndicator.Name = "checkBox_scaleIndicator";
            this.checkBox_scaleIndicator.UseVisualStyleBackColor = true;
            this.checkBox_scaleIndicator.CheckedChanged += new System.EventHandler(this.checkBox_scaleIndicator_CheckedChanged);
            // 
            // ScaleIndicatorColor
            // 
            resources.ApplyResources(this.ScaleIndicatorColor, "ScaleIndicatorColor");
            this.ScaleIndicatorColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(153)))), ((int)(((byte)(171)))));
            this.ScaleIndicatorColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ScaleIndicatorColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScaleIndicatorColor.ForeColor = System.Drawing.Color.White;
            this.ScaleIndicatorColor.Name = "ScaleIndicatorColor";
            this.ScaleIndicatorColor.Click += new System.EventHandler(this.ScaleIndicatorColor_Click);
            // 
            // pictureBox_side
            // 
            resources.ApplyResources(this.pictureBox_side, "pictureBox_side");
            this.pictureBox_side.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_side.Name = "pictureBox_side";
            this.pictureBox_side.TabStop = false;
            this.pictureBox_side.Click += new System.EventHandler(this.pictureBox_side_Click);
            // 
            // pictureBox_top
            // 
            resources.ApplyResources(this.pictureBox_top, "pictureBox_top");
            this.pictureBox_top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_top.Name = "pictureBox_top";
            this.pictureBox_top.TabStop = false;
            this.pictureBox_top.Click += new System.EventHandler(this.pictureBox_top_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // comboBox_colorMode
            // 
            resources.ApplyResources(this.comboBox_colorMode, "comboBox_colorMode");
            this.comboBox_colorMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.comboBox_colorMode.ForeColor = System.Drawing.Color.White;
            this.comboBox_colorMode.FormattingEnabled = true;
            this.comboBox_colorMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_colorMode.Items"),
            resources.GetString("comboBox_colorMode.Items1"),
            resources.GetString("comboBox_colorMode.Items2"),
            resources.GetString("comboBox_colorMode.Items3"),
            resources.GetString("comboBox_colorMode.Items4"),
            resources.GetString("comboBox_colorMode.Items5"),
            resources.GetString("comboBox_colorMode.Items6")});
            this.comboBox_colorMode.Name = "comboBox_colorMode";
            this.comboBox_colorMode.SelectedValueChanged += new System.EventHandler(this.color_mode_changed);
            // 
            // rangeBar_height
            // 
            resources.ApplyResources(this.rangeBar_height, "rangeBar_height");
            this.rangeBar_height.Maximum = 1000;
            this.rangeBar_height.Minimum = 0;
            this.rangeBar_height.Name = "rangeBar_height";
            this.rangeBar_height.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rangeBar_height.SmallChange = 1;
            this.rangeBar_height.ValueLeft = 0;
            this.rangeBar_height.ValueRight = 1000;
            this.rangeBar_height.ValueChanged += new System.EventHandler(this.rangeBar_height_ValueChanged);
            // 
            // rangeBar_intencity
            // 
            resources.ApplyResources(this.rangeBar_intencity, "rangeBar_intencity");
            this.rangeBar_intencity.Maximum = 255;
            this.rangeBar_intencity.Minimum = 0;
            this.rangeBar_intencity.Name = "rangeBar_intencity";
            this.rangeBar_intencity.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rangeBar_intencity.SmallChange = 1;
            this.rangeBar_intencity.ValueLeft = 0;
            this.rangeBar_intencity.ValueRight = 255;
            this.rangeBar_intencity.ValueChanged += new System.EventHandler(this.rangeBar_intencity_ValueChanged);
            // 
            // range_min
            // 
            resources.ApplyResources(this.range_min, "range_min");
            this.range_min.ForeColor = System.Drawing.Color.White;
            this.range_min.Name = "range_min";
            this.range_min.Click += new System.EventHandler(this.range_min_Click);
            // 
            // range_max
            // 
            resources.ApplyResources(this.range_max, "range_max");
            this.range_max.ForeColor = System.Drawing.Color.White;
            this.range_max.Name = "range_max";
            // 
            // range_from
            // 
            resources.ApplyResources(this.range_from, "range_from");
            this.range_from.ForeColor = System.Drawing.Color.White;
            this.range_from.Name = "range_from";
            // 
            // range_to
            // 
            resources.ApplyResources(this.range_to, "range_to");
            this.range_to.ForeColor = System.Drawing.Color.White;
            this.range_to.Name = "range_to";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Lime;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Cyan;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Blue;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Purple;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            this.label11.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Magenta;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            this.label13.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Red;
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            this.label16.Click += new System.EventHandler(this.range_min_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Name = "label17";
            // 
            // panel_insq_legend
            // 
            resources.ApplyResources(this.panel_insq_legend, "panel_insq_legend");
            this.panel_insq_legend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.panel_insq_legend.Controls.Add(this.checkBox_q7);
            this.panel_insq_legend.Controls.Add(this.checkBox_q6);
            this.panel_insq_legend.Controls.Add(this.checkBox_q5);
            this.panel_insq_legend.Controls.Add(this.checkBox_q4);
            this.panel_insq_legend.Controls.Add(this.checkBox_q3);
            this.panel_insq_legend.Controls.Add(this.checkBox_q2);
            this.panel_insq_legend.Controls.Add(this.checkBox_q1);
            this.panel_insq_legend.Controls.Add(this.label2);
            this.panel_insq_legend.Controls.Add(this.label17);
            this.panel_insq_legend.Controls.Add(this.label15);
            this.panel_insq_legend.Controls.Add(this.label12);
            this.panel_insq_legend.Controls.Add(this.label10);
            this.panel_insq_legend.Controls.Add(this.label8);
            this.panel_insq_legend.Controls.Add(this.label6);
            this.panel_insq_legend.Controls.Add(this.label4);
            this.panel_insq_legend.Controls.Add(this.label5);
            this.panel_insq_legend.Controls.Add(this.label7);
            this.panel_insq_legend.Controls.Add(this.label9);
            this.panel_insq_legend.Controls.Add(this.label11);
            this.panel_insq_legend.Controls.Add(this.label13);
            this.panel_insq_legend.Controls.Add(this.label16);
            this.panel_insq_legend.Name = "panel_insq_legend";
            this.panel_insq_legend.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // checkBox_q7
            // 
            resources.ApplyResources(this.checkBox_q7, "checkBox_q7");
            this.checkBox_q7.Checked = true;
            this.checkBox_q7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q7.Name = "checkBox_q7";
            this.checkBox_q7.UseVisualStyleBackColor = true;
            this.checkBox_q7.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q6
            // 
            resources.ApplyResources(this.checkBox_q6, "checkBox_q6");
            this.checkBox_q6.Checked = true;
            this.checkBox_q6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q6.Name = "checkBox_q6";
            this.checkBox_q6.UseVisualStyleBackColor = true;
            this.checkBox_q6.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q5
            // 
            resources.ApplyResources(this.checkBox_q5, "checkBox_q5");
            this.checkBox_q5.Checked = true;
            this.checkBox_q5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q5.Name = "checkBox_q5";
            this.checkBox_q5.UseVisualStyleBackColor = true;
            this.checkBox_q5.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q4
            // 
            resources.ApplyResources(this.checkBox_q4, "checkBox_q4");
            this.checkBox_q4.Checked = true;
            this.checkBox_q4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q4.Name = "checkBox_q4";
            this.checkBox_q4.UseVisualStyleBackColor = true;
            this.checkBox_q4.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q3
            // 
            resources.ApplyResources(this.checkBox_q3, "checkBox_q3");
            this.checkBox_q3.Checked = true;
            this.checkBox_q3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q3.Name = "checkBox_q3";
            this.checkBox_q3.UseVisualStyleBackColor = true;
            this.checkBox_q3.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q2
            // 
            resources.ApplyResources(this.checkBox_q2, "checkBox_q2");
            this.checkBox_q2.Checked = true;
            this.checkBox_q2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q2.Name = "checkBox_q2";
            this.checkBox_q2.UseVisualStyleBackColor = true;
            this.checkBox_q2.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // checkBox_q1
            // 
            resources.ApplyResources(this.checkBox_q1, "checkBox_q1");
            this.checkBox_q1.Checked = true;
            this.checkBox_q1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_q1.Name = "checkBox_q1";
            this.checkBox_q1.UseVisualStyleBackColor = true;
            this.checkBox_q1.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // panel_0_3
            // 
            resources.ApplyResources(this.panel_0_3, "panel_0_3");
            this.panel_0_3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.panel_0_3.Controls.Add(this.label18);
            this.panel_0_3.Controls.Add(this.checkBox_echoLayer1);
            this.panel_0_3.Controls.Add(this.label22);
            this.panel_0_3.Controls.Add(this.label28);
            this.panel_0_3.Controls.Add(this.checkBox_echoLayer2);
            this.panel_0_3.Controls.Add(this.label23);
            this.panel_0_3.Controls.Add(this.label27);
            this.panel_0_3.Controls.Add(this.checkBox_echoLayer3);
            this.panel_0_3.Controls.Add(this.label24);
            this.panel_0_3.Controls.Add(this.label26);
            this.panel_0_3.Controls.Add(this.checkBox_echoLayer4);
            this.panel_0_3.Controls.Add(this.label25);
            this.panel_0_3.Name = "panel_0_3";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Name = "label18";
            // 
            // checkBox_echoLayer1
            // 
            resources.ApplyResources(this.checkBox_echoLayer1, "checkBox_echoLayer1");
            this.checkBox_echoLayer1.Checked = true;
            this.checkBox_echoLayer1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_echoLayer1.Name = "checkBox_echoLayer1";
            this.checkBox_echoLayer1.UseVisualStyleBackColor = true;
            this.checkBox_echoLayer1.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.Yellow;
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Name = "label22";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Name = "label28";
            // 
            // checkBox_echoLayer2
            // 
            resources.ApplyResources(this.checkBox_echoLayer2, "checkBox_echoLayer2");
            this.checkBox_echoLayer2.Checked = true;
            this.checkBox_echoLayer2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_echoLayer2.Name = "checkBox_echoLayer2";
            this.checkBox_echoLayer2.UseVisualStyleBackColor = true;
            this.checkBox_echoLayer2.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.Color.Blue;
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Name = "label23";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Name = "label27";
            // 
            // checkBox_echoLayer3
            // 
            resources.ApplyResources(this.checkBox_echoLayer3, "checkBox_echoLayer3");
            this.checkBox_echoLayer3.Checked = true;
            this.checkBox_echoLayer3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_echoLayer3.Name = "checkBox_echoLayer3";
            this.checkBox_echoLayer3.UseVisualStyleBackColor = true;
            this.checkBox_echoLayer3.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(255)))), ((int)(((byte)(64)))));
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Name = "label24";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Name = "label26";
            // 
            // checkBox_echoLayer4
            // 
            resources.ApplyResources(this.checkBox_echoLayer4, "checkBox_echoLayer4");
            this.checkBox_echoLayer4.Checked = true;
            this.checkBox_echoLayer4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_echoLayer4.Name = "checkBox_echoLayer4";
            this.checkBox_echoLayer4.UseVisualStyleBackColor = true;
            this.checkBox_echoLayer4.CheckedChanged += new System.EventHandler(this.checkBox_echoLayer_or_quality_CheckedChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Name = "label25";
            // 
            // LWFastviewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.Controls.Add(this.panel_0_3);
            this.Controls.Add(this.panel_insq_legend);
            this.Controls.Add(this.rangeBar_intencity);
            this.Controls.Add(this.rangeBar_height);
            this.Controls.Add(this.range_to);
            this.Controls.Add(this.range_from);
            this.Controls.Add(this.range_max);
            this.Controls.Add(this.range_min);
            this.Controls.Add(this.textBoxBand);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxFrontOffset);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.checkBox_limit_range);
            this.Controls.Add(this.ScaleIndicatorColor);
            this.Controls.Add(this.checkBox_scaleIndicator);
            this.Controls.Add(this.comboBox_colorMode);
            this.Controls.Add(this.comboBox_pointsize);
            this.Controls.Add(this.label_thinout);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label66);
            this.Controls.Add(this.pictureBox_side);
            this.Controls.Add(this.pictureBox_top);
            this.Controls.Add(this.glControl);
            this.Name = "LWFastviewer";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.OpenTKBasicSampleForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_side)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_top)).EndInit();
            this.panel_insq_legend.ResumeLayout(false);
            this.panel_insq_legend.PerformLayout();
            this.panel_0_3.ResumeLayout(false);
            this.panel_0_3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
