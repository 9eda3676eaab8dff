/*
 * Holds one vertex set in an OpenGL array buffer, together with a shader and a model matrix, and
 * draws it with the camera's view and projection matrices. The two static loaders read a binary
 * point file and pick a record stride that a memory probe allows. They convert each kept record
 * into a vertex while tracking extents and a histogram of Z, then build the mesh and fill its
 * range, stride and base fields. LoadFromMPD2File replaces the shared static base location and
 * both static scanner offsets on every call, so later readers see the values of the last MPD2 file
 * loaded. Constructors and Render issue GL calls, so they need a current GL context.
 */
using Microsoft.Win32;
using OpenTK;

using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime;

using System.Windows.Forms;

namespace LightViewer
{
    /// <summary>
    /// An instance owns a buffer id from GL.GenBuffer. Which field holds that id depends on the
    /// constructor used, and the Render overload called must match that constructor.
    /// </summary>
    public class Mesh
    {
        /// <summary>
        /// Filled by the constructors that take no kind argument and bound by the two-argument
        /// Render. It stays 0 for meshes built with a kind.
        /// </summary>
        int vbo;
        /// <summary>
        /// Only one of these three per-kind buffers is generated per mesh, chosen by refDataKind: 0
        /// point, 1 polygon, anything else line. The other two stay 0.
        /// </summary>
        int vbo_point;
        int vbo_line;
        int vbo_polygon;
        /// <summary>
        /// Count passed to DrawArrays, equal to the length of the array given to the constructor.
        /// </summary>
        int verticesCount;
        Shader shader;

        /// <summary>
        /// Uploaded as the modelMat uniform on each draw. The constructors set it to identity, and
        /// only the public Position, Scale and EulerAngles setters rebuild it.
        /// </summary>
        Matrix4 ModelMat;

        /// <summary>
        /// The loaders write these backing properties directly. That stores the value without
        /// rebuilding ModelMat, so the matrix stays identity until a public setter runs.
        /// </summary>
        Vector3 position { get; set; }
        Vector3 scale { get; set; }
        Vector3 eulerAngles { get; set; }

        /// <summary>
        /// Each of the three public setters stores its value and then recomputes ModelMat from
        /// position, scale and angles together.
        /// </summary>
        public Vector3 Position
        {
            get { return position; }
            set
            {
                position = value;
                CalcModelMat();
            }
        }

        public Vector3 Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                CalcModelMat();
            }
        }

        public Vector3 EulerAngles
        {
            get { return eulerAngles; }
            set
            {
                eulerAngles = value;
                CalcModelMat();
            }
        }

        /// <summary>
        /// The MPD2 loader fills maxRanges and minRanges from vertex2xyz output, in the mesh's
        /// metres. The PREV3 loader stores raw file coordinates here.
        /// </summary>
        public Vector3 maxRanges;
        /// <summary>
        /// Per-axis minimum over the kept records, in the same units as maxRanges.
        /// </summary>
        public Vector3 minRanges;
        /// <summary>
        /// Only Z is set here: the upper and lower integer Z bins of the band the loader picks
        /// around the most populated Z bin; X and Y are 0. For MPD2 these bins come from raw INS Z,
        /// not from the metre values in maxRanges.
        /// </summary>
        public Vector3 practicalMaxRanges;
        public Vector3 practicalMinRanges;
        /// <summary>
        /// Set by the MPD2 loader to the smallest and largest record intensity. The PREV3 loader
        /// leaves them at 0.
        /// </summary>
        public float minItcy;
        public float maxItcy;
        public float actMinItcy;
        public float actMaxItcy;

        /// <summary>
        /// 対象となるマップを表示する際、このbaseLocationTimeが設定されている場合、
        /// このbaseLocationTimeを採用して表示する
        /// </summary>
        private static baseLocationTime bLocOfPreview;

        /// <summary>
        /// Record stride used by the loader: 1 keeps every record, and 5 keeps the first of every
        /// five.
        /// </summary>
        public int thinOutRate = 1;
        /// <summary>
        /// The MPD2 loader stores the header base divided by 1000. The PREV3 loader stores the
        /// three header doubles unchanged.
        /// </summary>
        public double baseX;
        public double baseY;
        public double baseZ;

        /// <summary>
        /// Static, so shared by all meshes. Each MPD2 load overwrites them from the TVO and SAO
        /// values read into the base location.
        /// </summary>
        public static double scannerAngleOffset;
        public static double scannerRadiusOffset;

        /// <summary>
        /// OpenTK multiplies row vectors on the left, so a vertex is rotated about Z, then Y, then
        /// X, then scaled, then translated; scaling therefore applies after rotation. The angles
        /// are radians, as OpenTK's CreateRotation methods expect.
        /// </summary>
        void CalcModelMat()
        {
            ModelMat = Matrix4.CreateRotationZ(eulerAngles.Z) * Matrix4.CreateRotationY(eulerAngles.Y) * Matrix4.CreateRotationX(eulerAngles.X) * Matrix4.CreateScale(scale) * Matrix4.CreateTranslation(position);
        }

        /// <summary>
        /// Uploads the array into vbo with DynamicDraw. Position stays zero and ModelMat starts at
        /// identity, which matches scale 1 and zero angles.
        /// </summary>
        public Mesh(Vertex[] vertices, Shader shader)
        {
            eulerAngles = new Vector3(0f, 0f, 0f);
            scale = new Vector3(1f, 1f, 1f);

            vbo = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
            GL.BufferData(BufferTarget.ArrayBuffer, (System.IntPtr)(vertices.Length * Vertex.SizeInBytes), vertices, BufferUsageHint.DynamicDraw);

            verticesCount = vertices.Length;

            ModelMat = Matrix4.Identity;
            this.shader = shader;
        }

        /// <summary>
        /// Same upload, but into the per-kind buffer picked by refDataKind. Because vbo stays 0,
        /// this mesh must be drawn with the three-argument Render using the same kind.
        /// </summary>
        public Mesh(Vertex[] vertices, Shader shader, int refDataKind)
        {
            eulerAngles = new Vector3(0f, 0f, 0f);
            scale = new Vector3(1f, 1f, 1f);

            if (refDataKind == 0)
            {
                vbo_point = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_point);
            }
            else if (refDataKind == 1)
            {
                vbo_polygon = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_polygon);
            }
            else
            {
                vbo_line = GL.GenBuffer();
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_line);
            }

            GL.BufferData(BufferTarget.ArrayBuffer, (System.IntPtr)(vertices.Length * Vertex.SizeInBytes), vertices, BufferUsageHint.DynamicDraw);

            verticesCount = vertices.Length;

            ModelMat = Matrix4.Identity;
            this.shader = shader;
        }

        /// <summary>
        /// Uploads calibration vertices into vbo with StaticDraw. Render reads them through
        /// vertex_xyzl, vertex_rpha, vertex_info1 and vertex_info2.
        /// </summary>
        public Mesh(Vertex4Calib[] vertices, Shader shader)
        {
            eulerAngles = new Vector3(0f, 0f, 0f);
            scale = new Vector3(1f, 1f, 1f);

            vbo = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
            GL.BufferData(BufferTarget.ArrayBuffer, (System.IntPtr)(vertices.Length * Vertex4Calib.SizeInBytes), vertices, BufferUsageHint.StaticDraw);

            verticesCount = vertices.Length;

            ModelMat = Matrix4.Identity;
            this.shader = shader;
        }

        /// <summary>
        /// Uploads display vertices into vbo with StaticDraw. Render reads their four floats
        /// through vertex_xyzi.
        /// </summary>
        public Mesh(Vertex4Disp[] vertices, Shader shader)
        {
            eulerAngles = new Vector3(0f, 0f, 0f);
            scale = new Vector3(1f, 1f, 1f);

            vbo = GL.GenBuffer();
            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);
            GL.BufferData(BufferTarget.ArrayBuffer, (System.IntPtr)(vertices.Length * Vertex4Disp.SizeInBytes), vertices, BufferUsageHint.StaticDraw);

            verticesCount = vertices.Length;

            ModelMat = Matrix4.Identity;
            this.shader = shader;
        }


        /// <summary>
        /// On .NET Framework this attribute lets the method catch an AccessViolationException
        /// raised inside the driver call, so a failed draw returns false instead of ending the
        /// process.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public bool Render(Camera camera, PrimitiveType mode)
        {
            // Stays true on a normal draw and turns false only if DrawArrays throws.
            bool ret = true;

            shader.Use();

            GL.BindBuffer(BufferTarget.ArrayBuffer, vbo);

            int itemLocation;

            // GetAttributeLocation gives a negative value for names the current shader lacks, so
            // each layout is set only for attributes the shader declares. Each stride ties a name
            // to one vertex struct, so the bound buffer must hold that struct.
            itemLocation = shader.GetAttributeLocation("vertex_xyzl");
            if (itemLocation >= 0)
            {
                // Calibration layout, all with the Vertex4Calib stride: xyzl at byte 0, rpha at
                // 16, info1 at 32 and info2 at 36.
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 0 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_rpha");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 1 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_info1");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 1, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 2 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_info2");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 1, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 2 * Vector4.SizeInBytes + 4);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_position");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }

            // For display vertices, the fourth float carries the attribute word packed by
            // LoadFromPREV3File.
            itemLocation = shader.GetAttributeLocation("vertex_xyzi");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Disp.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }
            // All three reference attributes read the same three floats at offset 0, so they get
            // identical values per vertex.
            itemLocation = shader.GetAttributeLocation("vertex_ref_position_0");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_ref_position_1");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_ref_position_2");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }


            // View and projection are taken from the camera on each call. ModelMat is uploaded as
            // stored, so a position written only to the backing property has no effect here.
            int modelLocation = shader.GetUniofrmLocation("modelMat");
            int viewLocation = shader.GetUniofrmLocation("viewMat");
            int projLocation = shader.GetUniofrmLocation("projMat");

            Matrix4 viewMat = camera.GetViewMatrix();
            Matrix4 projMat = camera.GetProjMatrix();

            GL.UniformMatrix4(modelLocation, false, ref ModelMat);
            GL.UniformMatrix4(viewLocation, false, ref viewMat);
            GL.UniformMatrix4(projLocation, false, ref projMat);

            // Any exception from the draw call becomes a false return, and the buffer is still
            // unbound afterwards.
            try
            {
                GL.DrawArrays(mode, 0, verticesCount);
            }
            catch (System.OutOfMemoryException)
            {
                ret = false;
            }
            catch(System.AccessViolationException e2)
        {
                string mes = e2.Message;
                ret = false;
            }
            catch(Exception)
        {
                ret = false;
            }
            // Leaves the array buffer target at 0 for later GL code. Attribute arrays enabled
            // above stay enabled.
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            return ret;
        }

        /// <summary>
        /// Same as the two-argument Render except for the buffer bound. refDataMode 0 binds
        /// vbo_point, 1 binds vbo_polygon and anything else binds vbo_line, mirroring the
        /// constructor. A kind different from the one used at construction binds a field that is
        /// still 0.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public bool Render(Camera camera, PrimitiveType mode, int refDataMode)
        {
            bool ret = true;
            shader.Use();

            if (refDataMode == 0)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_point);
            }
            else if (refDataMode == 1)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_polygon);
            }
            else
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, vbo_line);
            }

            int itemLocation;

            itemLocation = shader.GetAttributeLocation("vertex_xyzl");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 0 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_rpha");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 1 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_info1");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 1, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 2 * Vector4.SizeInBytes);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_info2");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 1, VertexAttribPointerType.Float, false, Vertex4Calib.SizeInBytes, 2 * Vector4.SizeInBytes + 4);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_position");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_xyzi");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 4, VertexAttribPointerType.Float, false, Vertex4Disp.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }

            itemLocation = shader.GetAttributeLocation("vertex_ref_position_0");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_ref_position_1");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }
            itemLocation = shader.GetAttributeLocation("vertex_ref_position_2");
            if (itemLocation >= 0)
            {
                GL.VertexAttribPointer(itemLocation, 3, VertexAttribPointerType.Float, false, Vertex.SizeInBytes, 0);
                GL.EnableVertexAttribArray(itemLocation);
            }

            int modelLocation = shader.GetUniofrmLocation("modelMat");
            int viewLocation = shader.GetUniofrmLocation("viewMat");
            int projLocation = shader.GetUniofrmLocation("projMat");

            Matrix4 viewMat = camera.GetViewMatrix();
            Matrix4 projMat = camera.GetProjMatrix();

            GL.UniformMatrix4(modelLocation, false, ref ModelMat);
            GL.UniformMatrix4(viewLocation, false, ref viewMat);
            GL.UniformMatrix4(projLocation, false, ref projMat);

            try
            {
                GL.DrawArrays(mode, 0, verticesCount);
            }
            catch (System.OutOfMemoryException)
            {
                ret = false;
            }
            catch (System.AccessViolationException e2)
            {
                string mes = e2.Message;
                ret = false;
            }
            catch (Exception)
            {
                ret = false;
            }
            GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

            return ret;
        }

        /// <summary>
        /// Reads a 72-byte header and then 72-byte records, skipping records by the chosen stride,
        /// and returns a mesh of Vertex4Calib values. Along the way it shows message boxes and a
        /// progress form. The reader is disposed in the finally block on both normal return and
        /// exception.
        /// </summary>
        public static Mesh LoadFromMPD2File(string filename, Shader shader)
        {
            Mesh mesh = null;

            // Extents start at opposite infinities, so the first record sets both the minimum and
            // the maximum.
            float minX = float.PositiveInfinity;
            float maxX = float.NegativeInfinity;
            float minY = float.PositiveInfinity;
            float maxY = float.NegativeInfinity;
            float minZ = float.PositiveInfinity;
            float maxZ = float.NegativeInfinity;
            float minItcy = float.PositiveInfinity;
            float maxItcy = float.NegativeInfinity;

            Dictionary<long, long> hist = new Dictionary<long, long>();

            Vector3 pos;

            System.DateTime HaseTime;

            HaseTime = new System.DateTime(1970, 1, 1, 00, 00, 00);

            // Converts the roll, pitch and heading read in degrees from each record. The scan
            // angle is used as read.
            double deg2rad = (float)(Math.PI / 180.0d);

            System.IO.BinaryReader br = new System.IO.BinaryReader(System.IO.File.Open(filename, System.IO.FileMode.Open));
            try
            {

                // Every file starts with its own header record, so each load reads it into a fresh base.
                bLocOfPreview = new baseLocationTime();

                if (!bLocOfPreview.isInit)
                {
                    // The header is two ints and nine doubles, 72 bytes, the same size as a
                    // record, so record reading starts right after it.
                    br.ReadInt32();
                    int MPD2SizeCode = br.ReadInt32();
                    br.ReadDouble();
                    double MPD2Version = br.ReadDouble();

                    double baseTVO = 0;
                    double baseSAO = 0;

                    // Only size code 255 with version 0 carries the two offsets, read in
                    // SAO-then-TVO order. Otherwise the two doubles are skipped, both offsets stay
                    // 0, and a warning with only an OK button is shown before the load goes on.
                    if ((MPD2SizeCode == 255) && (MPD2Version == 0))
                    {
                        baseSAO = br.ReadDouble();
                        baseTVO = br.ReadDouble();
                    }
                    else
                    {
                        br.ReadDouble();
                        br.ReadDouble();

                        System.Windows.Forms.MessageBox.Show("MDP2 file does not have TVO info. Please re-create MDP2 file. Continue? ", "Warning", System.Windows.Forms.MessageBoxButtons.OK);
                    }

                    br.ReadDouble();

                    double base_X = br.ReadDouble();
                    double base_Y = br.ReadDouble();
                    double base_Z = br.ReadDouble();


                    // Later record positions become offsets from this base through getDiff_X,
                    // getDiff_Y and getDiff_Z.
                    bLocOfPreview.setInitLocation(base_X, base_Y, base_Z, HaseTime, baseTVO, baseSAO);
                    // TVO goes to scannerAngleOffset and SAO to scannerRadiusOffset, crossing
                    // their order in the file.
                    scannerAngleOffset = bLocOfPreview.baseTVO;
                    scannerRadiusOffset = bLocOfPreview.baseSAO;
                }

                List<Vertex4Calib> vList = new List<Vertex4Calib>();
                float average_Z = 0.0f;
                float numOfData = 0.0f;

                SortedDictionary<int, int> Z_hist = new SortedDictionary<int, int>();
                int Z_size_max = 0;

                int greatPos_Z = 0;

                // Strides are tried from smallest up, and the first one whose estimate passes the
                // probe is kept. If every probe fails, the loop ends holding the last entry,
                // 50000.
                int[] thinOutTable = { 1, 2, 5, 10, 20, 40, 100, 200, 500, 1000, 2000, 5000, 10000, 20000, 50000 };
                int thinOutRate = 1;
                for (int tblCnt = 0; tblCnt < thinOutTable.Length; tblCnt++)
                {
                    thinOutRate = thinOutTable[tblCnt];
                    try
                    {
                        // The memory estimate is records (length / 72) times 40 bytes, doubled for
                        // the list and its ToArray copy, then divided by the stride. For example,
                        // a 720 MB file gives 10M * 40 * 2 = 800 MB at stride 1, and
                        // MemoryFailPoint asks for 1.5 times that, about 1200 MB. An estimate under
                        // one megabyte needs no check.
                        Int64 recordMemSize = br.BaseStream.Length / 72 * 40L;
                        recordMemSize = recordMemSize * 2 / thinOutRate;
                        if(recordMemSize >= 1024 * 1024)
                        {
                            // MemoryFailPoint throws InsufficientMemoryException, a subclass of
                            // OutOfMemoryException, when the requested megabytes are unlikely to
                            // be available. That lands in the empty catch and the next stride is
                            // tried. The empty using block only probes and releases the
                            // reservation.
                            using (MemoryFailPoint mfp = new MemoryFailPoint((int)(1.5 * (double)recordMemSize / 1024 / 1024)))
                            {
                                
                            }
                        }
                        thinOutRate = thinOutTable[tblCnt];
                        break;
                    }
                    catch (OutOfMemoryException)
                    {
                    }
                    // Mono has no MemoryFailPoint; the current stride is kept.
                    catch (NotImplementedException)
                    {
                        break;
                    }
                }

                // Any stride above 1 is reported in a warning box that shows the chosen rate.
                if (thinOutRate != 1)
                {
                    MessageBox.Show(languageManager.getStr("DuetodatasizeThinoutrateisincreased_en") + thinOutRate.ToString(), languageManager.getStr("Warning_en"),
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Progress is the stream position as a percent of file length, and it is pushed to
                // the form only when it rises.
                int preProg = 0;
                int currentProg = 0;
                Int64 filesz = br.BaseStream.Length;
                progress prog = new progress();
                prog.Show();

                // A record is read while a full one remains from the current position.
                while (br.BaseStream.Position <= filesz - 72)
                {
                    currentProg = (int)((Int64)(100) * br.BaseStream.Position / filesz);
                    if (preProg < currentProg)
                    {
                        prog.setvalue(currentProg);
                    }
                    preProg = currentProg;

                    // Record layout: int line number, int intensity, scan angle and scan length
                    // doubles, roll, pitch and heading doubles in degrees, then INS X, Y and Z
                    // doubles. That is 4 + 4 + 16 + 24 + 24 = 72 bytes.
                    int lineNo = br.ReadInt32();
                    int intensity = br.ReadInt32();
                    double scanAngle = br.ReadDouble();
                    double scanLen = br.ReadDouble();

                    double ins_roll = deg2rad * br.ReadDouble();
                    double ins_pitch = deg2rad * br.ReadDouble();
                    double ins_heading = deg2rad * br.ReadDouble();
                    double ins_X = br.ReadDouble();
                    double ins_Y = br.ReadDouble();
                    double ins_Z = br.ReadDouble();

                    // Z_hist bins raw INS Z by its floor before the base shift and the division by
                    // 1000. Its bins, and the band derived from them, are therefore in file units,
                    // unlike minRanges and maxRanges. Example: 1234.7 goes to bin 1234, and -0.2
                    // goes to bin -1.
                    int histZ = (int)(Math.Floor(ins_Z));
                    if (Z_hist.ContainsKey((int)histZ))
                    {
                        Z_hist[(int)histZ] = Z_hist[(int)histZ] + 1;
                        // A bin takes over the mode only when its count strictly exceeds the
                        // current maximum, so on a tie the earlier bin keeps it.
                        if (Z_size_max < Z_hist[(int)histZ])
                        {
                            Z_size_max = Z_hist[(int)histZ];
                            greatPos_Z = histZ;
                        }
                    }
                    else
                    {
                        Z_hist[(int)histZ] = 1;
                        // The first bin seen is the mode until another grows past it.
                        if (Z_size_max < 1) { Z_size_max = 1; greatPos_Z = histZ; }
                    }

                    numOfData += 1.0f;

                    float ins_itcy;
                    // ins_itcy is the scan length divided by 1000. It is stored in the vertex and
                    // also used as the ray length in vertex2xyz. The read intensity feeds only
                    // minItcy and maxItcy.
                    ins_itcy = (float)(scanLen / 1000.0);

                    // Positions become offsets from the header base, divided by 1000, which keeps
                    // their magnitudes small before the cast to float.
                    ins_X = bLocOfPreview.getDiff_X(ins_X) / 1000.0;
                    ins_Y = bLocOfPreview.getDiff_Y(ins_Y) / 1000.0;
                    ins_Z = bLocOfPreview.getDiff_Z(ins_Z) / 1000.0;

                    // The vertex stores the offset INS position, roll, pitch and heading in
                    // radians, the scan angle as read, the scaled length, zeros, and finally the
                    // line number.
                    vList.Add(new Vertex4Calib(
                        (float)(ins_X),
                        (float)(ins_Y),
                        (float)(ins_Z),
                        (float)(ins_roll),
                        (float)(ins_pitch),
                        (float)(ins_heading),
                        (float)(scanAngle),
                        (float)(ins_itcy),
                        (float)(0),
                        (float)(0),
                        (int)(0),
                        (int)(0),
                        (int)(0),
                        (int)(0),
                        (int)(0),
                        (int)(lineNo)
                        ));

                    double X = 0.0;
                    double Y = 0.0;
                    double Z = 0.0;

                    // The ground point computed here only updates the extents and the mean Z. The
                    // vertex list keeps the pose, not this point.
                    vertex2xyz(
                        ins_X,
                        ins_Y,
                        ins_Z,
                        ins_roll,
                        ins_pitch,
                        ins_heading,
                        scanAngle,
                        ins_itcy,
                        out X,
                        out Y,
                        out Z
                        );

                    if (X < minX)
                    {
                        minX = (float)X;
                    }
                    if (X > maxX)
                    {
                        maxX = (float)X;
                    }
                    if (Y < minY)
                    {
                        minY = (float)Y;
                    }
                    if (Y > maxY)
                    {
                        maxY = (float)Y;
                    }
                    if (Z < minZ)
                    {
                        minZ = (float)Z;
                    }
                    if (Z > maxZ)
                    {
                        maxZ = (float)Z;
                    }
                    if (intensity > maxItcy)
                    {
                        maxItcy = intensity;
                    }
                    if (intensity < minItcy)
                    {
                        minItcy = intensity;
                    }

                    // Running mean of the computed Z: after n points, avg = avg*(n-1)/n + Z/n.
                    // Example: Z of 2 then 4 gives 2, then 2*0.5 + 4/2 = 3.
                    average_Z = average_Z * ((numOfData - 1.0f) / numOfData) + (float)Z / numOfData;

                    int iRef1n = (int)(Math.Floor(Z));

                    if (hist.ContainsKey(iRef1n))
                    {
                        hist[iRef1n]++;
                    }
                    else
                    {
                        hist[iRef1n] = 1;
                    }

                    // After each kept record, stride-1 records are skipped. Stride 1 seeks 0 bytes
                    // and stride 5 skips 288 bytes. A skip past the end stops the loop through its
                    // condition.
                    br.BaseStream.Seek((thinOutRate - 1) * 72, System.IO.SeekOrigin.Current);
                }
                prog.Close();
                prog.setvalue(0);
                prog = null;


                // With no records Z_hist is empty, so this lookup throws KeyNotFoundException and
                // the method exits after the reader is disposed.
                double foundDataCounter = Z_hist[greatPos_Z];
                int pre_lowPos_Z = greatPos_Z;
                int pre_greatPos_Z = greatPos_Z;

                int diff = 0;
                // The band grows one bin at a time on both sides of the mode, adding each bin's
                // count. A bin holding more than 0.1% of the points moves the band edge out to it.
                // The loop stops once the counted total exceeds 98% of the points. Example: 10000
                // points with 6000 in bin 5 and 2000 each in bins 4 and 6. Step 1 reaches 10000
                // and stops, giving a band of 4 to 6.
                do
                {
                    diff++;
                    if (Z_hist.ContainsKey(greatPos_Z + diff))
                    {
                        foundDataCounter += Z_hist[greatPos_Z + diff];
                        if (Z_hist[greatPos_Z + diff] > numOfData * 0.001d)
                        {
                            pre_greatPos_Z = greatPos_Z + diff;
                        }
                    }

                    if (Z_hist.ContainsKey(greatPos_Z - diff))
                    {
                        foundDataCounter += Z_hist[greatPos_Z - diff];
                        if (Z_hist[greatPos_Z - diff] > numOfData * 0.001d)
                        {
                            pre_lowPos_Z = greatPos_Z - diff;
                        }
                    }
                } while (foundDataCounter <= numOfData * 0.98d);

                mesh = new Mesh(vList.ToArray(), shader);
                // The mesh is centred on the midpoints of the X and Y extents and on the mean
                // computed Z, in metre units.
                pos = new Vector3(
                    (maxX + minX) / 2,
                    (maxY + minY) / 2,
                    average_Z
                    );
                mesh.position = pos;

                mesh.maxRanges = new Vector3(maxX, maxY, maxZ);
                mesh.minRanges = new Vector3(minX, minY, minZ);


                // The practical band is in raw INS Z bins, as built above.
                mesh.practicalMaxRanges = new Vector3(0, 0, (float)pre_greatPos_Z);
                mesh.practicalMinRanges = new Vector3(0, 0, (float)pre_lowPos_Z);
                mesh.thinOutRate = thinOutRate;
                mesh.maxItcy = maxItcy;
                mesh.minItcy = minItcy;
                // Divided by 1000 like the record offsets.
                mesh.baseX = bLocOfPreview.baseX / 1000;
                mesh.baseY = bLocOfPreview.baseY / 1000;
                mesh.baseZ = bLocOfPreview.baseZ / 1000;
            }
            finally
            {
                if (br != null)
                {
                    ((IDisposable)br).Dispose();
                }
            }

            return mesh;
        }

        /// <summary>
        /// Reads a 32-byte header (three base doubles and a 64-bit value) and then 20-byte records.
        /// It returns a Vertex4Disp mesh, or null when no full record exists. A _toutRate of -1
        /// picks the stride by the memory probe. Any other value is used as the stride unchecked,
        /// and 1 reads every record.
        /// </summary>
        public static Mesh LoadFromPREV3File(string filename, Shader shader, int _toutRate = -1)
        {
            Mesh mesh = null;

            float minX = float.PositiveInfinity;
            float maxX = float.NegativeInfinity;
            float minY = float.PositiveInfinity;
            float maxY = float.NegativeInfinity;
            float minZ = float.PositiveInfinity;
            float maxZ = float.NegativeInfinity;

            Dictionary<long, long> hist = new Dictionary<long, long>();

            Vector3 pos;

            System.DateTime HaseTime;

            HaseTime = new System.DateTime(1970, 1, 1, 00, 00, 00);

            System.IO.BinaryReader br = new System.IO.BinaryReader(System.IO.File.Open(filename, System.IO.FileMode.Open));

            try
            {
                // Stored on the mesh as read. Record coordinates are not shifted by this base.
                double baseX = br.ReadDouble();
                double baseY = br.ReadDouble();
                double baseZ = br.ReadDouble();

                //読み込んで・・・
                UInt64 bAttrib = br.ReadUInt64();


                List<Vertex4Disp> vList = new List<Vertex4Disp>();
                float average_Z = 0.0f;
                float numOfData = 0.0f;

                SortedDictionary<int, int> Z_hist = new SortedDictionary<int, int>();
                int Z_size_max = 0;

                int greatPos_Z = 0;

                int thinOutRate = _toutRate;
                if (thinOutRate == -1)
                {
                    // Same probe as the MPD2 loader but without the 1.5 factor, and no warning is
                    // shown for a raised stride. If every probe fails, the stride ends at 1000.
                    int[] thinOutTable = { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 };
                    thinOutRate = 1;
                    for (int tblCnt = 0; tblCnt < thinOutTable.Length; tblCnt++)
                    {
                        thinOutRate = thinOutTable[tblCnt];
                        try
                        {
                            // The estimate is (length / 20) records * 16 * 20, roughly 16 bytes
                            // per file byte, divided by the stride. If the estimate is under one
                            // megabyte, the loop stops at stride 1.
                            Int64 recordMemSize = br.BaseStream.Length / 20 * 16L * 20L;
                            recordMemSize = recordMemSize / thinOutRate;
                            if(recordMemSize >= 1024 * 1024)
                            {
                                using (MemoryFailPoint mfp = new MemoryFailPoint((int)(recordMemSize / 1024 / 1024)))
                                {
                                }
                                thinOutRate = thinOutTable[tblCnt];
                            }
                            break;
                        }
                        catch (OutOfMemoryException)
                        {
                        }
                        // Mono has no MemoryFailPoint; the current stride is kept.
                        catch (NotImplementedException)
                        {
                            break;
                        }
                    }
                }

                int preProg = 0;
                int currentProg = 0;
                Int64 filesz = br.BaseStream.Length;
                progress prog = new progress();
                prog.Show();

                while (br.BaseStream.Position <= filesz - 20)
                {
                    currentProg = (int)((Int64)(100) * br.BaseStream.Position / filesz);
                    if (preProg < currentProg)
                    {
                        prog.setvalue(currentProg);
                    }

                    // Record layout: X, Y, Z and an attribute float, three skipped bytes, and one
                    // attribute byte, 20 bytes in all.
                    float X = br.ReadSingle();
                    float Y = br.ReadSingle();
                    float Z = br.ReadSingle();
                    float fAttrib = br.ReadSingle();


                    // The attribute float's integer part, clamped to 0..255, is the reflectance
                    // value. Its fraction times 100, rounded and capped at 31, is Times. Example:
                    // 37.05 gives 37 and 5. -0.5 floors to -1 and clamps to 0, while its fraction
                    // 0.5 gives 50, capped to 31.
                    float a_RefVal = (float)(Math.Floor((double)fAttrib)); ;
                    if (a_RefVal < 0) a_RefVal = 0;
                    if (a_RefVal > 255) a_RefVal = 255;

                    int Times = (int)Math.Round((fAttrib - Math.Floor(fAttrib)) * 100);
                    if (Times > 31) Times = 31;

                    br.ReadByte();
                    br.ReadByte();
                    br.ReadByte();

                    byte bAttraib = br.ReadByte();

                    // The byte is split in decimal. The layer is byte/40, the tens digit of the
                    // remainder is the rev value, and its ones digit is bRet; each is then capped.
                    // Example: 123 gives layer 3, remainder 3, rev 0, bRet 3. 255 gives layer 6
                    // capped to 3, remainder 15, rev 1, bRet 5.
                    int m_Layer = (int)Math.Floor((double)bAttraib / 40.0);

                    int RevCount = bAttraib - (m_Layer * 40);
                    int m_Rev = (int)Math.Floor((double)RevCount / 10.0);

                    int bRet = RevCount - (m_Rev * 10);

                    if (bRet > 7) bRet = 7;
                    if (m_Rev > 3) m_Rev = 3;
                    if (m_Layer > 3) m_Layer = 3;

                    int shot = 0;

                    // The fields are packed as bit ranges: reflectance 8 bits, rev 2 at 256, layer
                    // 2 at 1024, bRet 3 at 4096, Times 5 at 32768, and shot (always 0) at 1048576.
                    // The caps keep each field inside its range. The largest value, 1048575, is
                    // below 2^24, so the float holds it exactly.
                    float revRet = (float)a_RefVal * 1 +
                        (float)(m_Rev) * 256 +
                        (float)(m_Layer) * 1024 +
                        (float)(bRet) * 4096 +
                        (float)(Times) * 32768 +
                        (float)(shot) * 1048576;

                    vList.Add(new Vertex4Disp(new Vector4(X, Y, Z, revRet)));

                    // Bins the raw file Z. greatPos_Z changes only after an increment pushes a bin
                    // past the maximum, so a bin needs at least two points to become the mode.
                    int histZ = (int)(Math.Floor((double)Z));

                    if (Z_hist.ContainsKey((int)histZ))
                    {
                        Z_hist[(int)histZ] = Z_hist[(int)histZ] + 1;
                        if (Z_size_max < Z_hist[(int)histZ])
                        {
                            Z_size_max = Z_hist[(int)histZ];
                            greatPos_Z = histZ;
                        }
                    }
                    else
                    {
                        Z_hist[(int)histZ] = 1;
                    }

                    numOfData += 1.0f;

                    if (X < minX)
                    {
                        minX = (float)X;
                    }
                    if (X > maxX)
                    {
                        maxX = (float)X;
                    }
                    if (Y < minY)
                    {
                        minY = (float)Y;
                    }
                    if (Y > maxY)
                    {
                        maxY = (float)Y;
                    }
                    if (Z < minZ)
                    {
                        minZ = (float)Z;
                    }
                    if (Z > maxZ)
                    {
                        maxZ = (float)Z;
                    }

                    average_Z = average_Z * ((numOfData - 1.0f) / numOfData) + (float)(Z / numOfData);

                    int iRef1n = (int)(Math.Floor((double)Z));

                    if (hist.ContainsKey(iRef1n))
                    {
                        hist[iRef1n]++;
                    }
                    else
                    {
                        hist[iRef1n] = 1;
                    }

                    // Skips stride-1 records of 20 bytes each after each kept record.
                    br.BaseStream.Seek((thinOutRate - 1) * 20, System.IO.SeekOrigin.Current);
                }

                // With no full record, the progress form is closed and null is returned. The
                // finally block still disposes the reader.
                if(Z_hist.Keys.Count == 0)
                {
                    prog.Close();
                    return null;
                }

                prog.Close();
                prog.setvalue(0);
                prog = null;

                double foundDataCounter = Z_hist[greatPos_Z];
                // No band search happens here, so both practical bounds stay at the mode bin and
                // position Z is that bin's value. Example: mode bin 12 gives practical min and max
                // of 12 and position Z of 12.
                int pre_lowPos_Z = greatPos_Z;
                int pre_greatPos_Z = greatPos_Z;

                mesh = new Mesh(vList.ToArray(), shader);

                mesh.baseX = baseX;
                mesh.baseY = baseY;
                mesh.baseZ = baseZ;

                pos = new Vector3(
                    (maxX + minX) / 2.0f,
                    (maxY + minY) / 2.0f,
                    (float)(pre_greatPos_Z + pre_lowPos_Z) / 2.0f
                    );
                mesh.position = pos;
                mesh.maxRanges = new Vector3(maxX, maxY, maxZ);
                mesh.minRanges = new Vector3(minX, minY, minZ);
                mesh.practicalMaxRanges = new Vector3(0, 0, (float)pre_greatPos_Z);
                mesh.practicalMinRanges = new Vector3(0, 0, (float)pre_lowPos_Z);

                mesh.thinOutRate = thinOutRate;
            }
            finally
            {
                if (br != null)
                {
                    ((IDisposable)br).Dispose();
                }
            }

            return mesh;
        }

        /// <summary>
        /// Turns an INS pose plus a scan angle and a range into a point. The beam direction is
        /// rotated by pitch and then by heading, scaled by the range, and added to the INS
        /// position.
        /// </summary>
        private static void vertex2xyz(
            double ins_x,
            double ins_y,
            double ins_z,
            double roll,
            double pitch,
            double heading,
            double scnRadian,
            double fscnLenInM,
            out double x,
            out double y,
            out double z)
        {
            // Roll is added to the scan angle, so the beam starts in the XZ plane: an angle of 0
            // gives the direction (-1, 0, 0).
            double vec_x = -1 * Math.Cos(scnRadian + roll);
            double vec_y;
            double vec_z = Math.Sin(scnRadian + roll);

            // Worked through, these half-angle products rotate about X by pitch. Because y starts
            // at 0, x stays, y becomes -sin(pitch)*z, and z becomes cos(pitch)*z.
            double cos_roll = Math.Cos(0.5 * (-pitch));
            double sin_roll = Math.Sin(0.5 * (-pitch));

            double cos_pch;
            double cos_sitaSEI = Math.Cos(0.5 * (pitch));
            double sin_sitaSEI = Math.Sin(0.5 * (pitch));

            double vect_z;
            double vect_mh_x = -1 * sin_sitaSEI * vec_x;
            double vect_mh_x2 = cos_sitaSEI * vec_x;
            double vect_mh_x3 = -1 * sin_sitaSEI * vec_z;
            double vect_mh_x4 = cos_sitaSEI * vec_z;

            vec_x = vect_mh_x * sin_roll + cos_roll * vect_mh_x2;
            vec_y = cos_roll * vect_mh_x3 + vect_mh_x4 * sin_roll;
            vec_z = cos_roll * vect_mh_x4 - vect_mh_x3 * sin_roll;

            // These products rotate about Z by heading: x' = x cos h + y sin h, y' = y cos h - x
            // sin h, and z stays.
            cos_pch = Math.Cos(0.5 * heading);
            double sin_pch = Math.Sin(0.5 * heading);

            double cos_ynhik = Math.Cos(0.5 * (-1 * heading));
            double sin_ynhik = Math.Sin(0.5 * (-1 * heading));
            double vect_mp2 = cos_ynhik * vec_x - sin_ynhik * vec_y;
            double vect_mp3 = cos_ynhik * vec_y + sin_ynhik * vec_x;
            double vect_mp4 = cos_ynhik * vec_z;

            vect_z = -1 * sin_ynhik * vec_z;

            // Example: all angles 0, range 2 and INS (10, 0, 0) give the point (8, 0, 0).
            vec_x = (cos_pch * vect_mp2 + vect_mp3 * sin_pch) * fscnLenInM + ins_x;
            vec_y = (cos_pch * vect_mp3 - vect_mp2 * sin_pch) * fscnLenInM + ins_y;
            vec_z = (vect_z * sin_pch + cos_pch * vect_mp4) * fscnLenInM + ins_z;

            x = vec_x;
            y = vec_y;
            z = vec_z;
        }

        /// <summary>
        /// Builds a one-vertex mesh from a default Vertex in vbo, drawable with the two-argument
        /// Render, and writes the origin to the backing position without touching ModelMat.
        /// </summary>
        public static Mesh createScaleMesh(Shader shader)
        {
            List<Vertex> pList = new List<Vertex>();

            pList.Add(new Vertex());

            Mesh ret = new Mesh(pList.ToArray(), shader);

            ret.position = new Vector3(0, 0, 0);

            return ret;
        }
    }
}
