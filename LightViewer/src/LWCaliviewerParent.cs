/*
 * Runs a calibration window for a loaded model. It compiles an OpenGL shader that rebuilds each
 * vertex from a base position, a length and a set of angles, and it loads the model from the file
 * path given to the constructor. Text edits, step buttons and arrow keys all lead to
 * calibParamCanged. That method parses the boxes, mirrors them into the parent form's matching
 * boxes, converts degrees to radians and calls paramChanged. paramChanged uploads every uniform
 * under glLockObject on this form's GL context, then asks each LWCaliviewer child window to
 * refresh; the screen button opens those children and hands them the same calibModel reference.
 * Offset sets can also be saved to and read from text files, kept as rows in a grid, and point,
 * polygon or line reference data can be loaded as extra meshes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;


namespace LightViewer{
	public partial class LWCaliviewerParent : Form{
		/// <summary>
		/// Palette of 256 RGB triples (768 floats), filled by CreatePalette and uploaded as the
		/// altColors uniform array.
		/// </summary>
		public float[] colorFloatArray = new float[256*3];
		/// <summary>
		/// addReferenceData reads its baseX, baseY and baseZ, so it must be loaded before reference
		/// data is opened.
		/// </summary>
		private Mesh calibModel = null;												// モデルをスクリーンDC用Meshオブジェクトに変換する
		public Shader calibShader;
		private string mpdFname="";
		public Mesh refDataPointModel;
		public Mesh refDataPolygonModel;
		public Mesh refDataLineModel;
		public Shader referenceDataShaderPoint;
		public Shader referenceDataShaderPolygon;
		public Shader referenceDataShaderLine;
		private bool mouseDown = false;
		private float gradationAltMin = 0;
		private float gradationAltMax = 0;
		/// <summary>
		/// Serializes the MakeCurrent call and the uniform uploads in paramChanged.
		/// </summary>
		public object glLockObject;
		private bool altColorMode;
		/// <summary>
		/// One color per group, 64 in all to match groups_colors[64] in the vertex shader; the
		/// constructor fills it by repeating a ten-color cycle.
		/// </summary>
		public Color4[] colors;
		/// <summary>
		/// Per-group visibility uploaded as visibleflags[64]; 1 draws the group, and 0 makes the
		/// fragment shader discard it.
		/// </summary>
		public float[] visibleflags;
		/// <summary>
		/// Radian offsets sent as adj_rpha: X from the roll box, Y from pitch, Z from heading, W
		/// from the tva box plus Mesh.scannerAngleOffset.
		/// </summary>
		public Vector4 calibAttitudes;
		/// <summary>
		/// Sent as adj_xyz; this form only assigns Z, from the z shift box, so X and Y stay 0.
		/// </summary>
		public Vector3 calibShifts;
		private float colorMode;
		/// <summary>
		/// Path of the model file last loaded; it is written into saved calibration files.
		/// </summary>
		public string lastworkiingMpdFname = null;
		public List<string> childWindowsInfo;
		public List<string> calibSetsInfo;
		private bool scaleIndicatorVisible = true;
		System.Drawing.Color scaleIndicatorColor;

		/// <summary>
		/// Child viewer windows opened by the screen button; paramChanged notifies each one, and
		/// closing this form closes them all.
		/// </summary>
		List<LWCaliviewer> lvwindow = new List<LWCaliviewer>();
		/// <summary>
		/// True while the form is being built and loaded, so TextChanged events raised by filling
		/// the boxes do not write values back into the parent form.
		/// </summary>
		private bool noApplyBack = true;
		/// <summary>
		/// Owning form whose text boxes are read at load and updated on every accepted change; when
		/// it is null, both steps are skipped.
		/// </summary>
		Form parent = null;
		private System.Drawing.Point lastMousePosition;
		
		
		//----CONSTRUCTER
		public LWCaliviewerParent(string prevFileName, Form _parent){
			if(_parent!=null){
				parent = _parent;
			}
			// Created before InitializeComponent so that any handler reaching paramChanged during
			// setup finds a lock object.
			glLockObject = new object();
			noApplyBack = true;
			InitializeComponent();
			mpdFname = prevFileName;
			// Fills colorFloatArray before the GL control can load and upload it.
			CreatePalette();
			calibAttitudes = new Vector4(0, 0, 0, 0);
			calibShifts = new Vector3(0, 0, 0);
			// Any value other than 1 makes the shader color vertices by group rather than plain
			// white.
			colorMode = 2f;


			// 64 entries, six rows of ten plus four, matching the shader's groups_colors array
			// length.
			colors = new Color4[]{
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta,Color4.Purple,Color4.Cyan,Color4.Azure,Color4.DarkViolet,Color4.LemonChiffon,Color4.White,
				Color4.Green,Color4.Red,Color4.Blue,Color4.Magenta			
			};
			// 64 ones, so every group starts visible.
			visibleflags = new float[]{
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,1.0f,
				1.0f,1.0f,1.0f,1.0f
			};
		}
		
		
		//----PREPARE COLOR-PALETTE
		private void CreatePalette(){
			// Write cursor into colorFloatArray; it advances by three per palette entry and ends
			// at 768.
			int paletteNumber = 0;
			for (int i = 0; i < 256; i++){
				float fr = 0;
				float fg = 0;
				float fb = 0;
				// The argument runs from 0 up to 255/256, so the value >= 1 and negative branches
				// of createBeautifulGradation are not reached from here.
				createBeautifulGradation(i/256d, out fr, out fg, out fb);
				colorFloatArray[paletteNumber++] = fr;
				colorFloatArray[paletteNumber++] = fg;
				colorFloatArray[paletteNumber++] = fb;
			}
		}

		/// <summary>
		/// Maps a value in [0,1) to a blue, cyan, green, yellow, red ramp. Each quarter uses the
		/// same cosine term xx, which climbs or falls between 0 and 256 across that quarter, while
		/// one channel is held at 256.
		/// </summary>
		private void createBeautifulGradation(double value, out float fr, out float fg, out float fb){
			int r;
			int g;
			int b;
			// xx = (1 - cos(4πv))/2 * 256: v=0 gives 0, v=0.125 gives 128, v=0.25 gives 256 and
			// v=0.5 gives 0 again, so it rises over one quarter and falls over the next.
			int xx = (int)((-Math.Cos(Math.PI * 4 * value)/2+0.5)*256);
			// Worked colors: v=0 gives (0,0,1) blue, v=0.25 gives (0,1,1), v=0.5 gives (0,1,0)
			// green, v=0.75 gives (1,1,0), and values near 1 approach (1,0,0) red.
			if(value >= 1){r = 256;g = 0;b = 0;}
			else if(value >= 0.75){r = 256;g = xx;b = 0;}
			else if(value >= 0.5){r = xx;g = 256;b = 0;}
			else if(value >= 0.25){r = 0;g = 256;b = xx;}
			else if(value >= 0){r = 0;g = xx;b = 256;}
			else{r = 0;g = 0;b = 256;}
			// Dividing by 256 maps the 0..256 channel range onto 0..1 floats.
			fr =  r/256.0f;
			fg =  g/256.0f;
			fb =  b/256.0f;
		}
		
		//constribute new mesh data to another windows.
		//this should be called when some part of mesh has been changed.
		private void safeGlControlInvalidate(){
			// Tells each open child viewer to refresh its own uniforms; null entries are skipped.
			foreach(LWCaliviewer elem0 in lvwindow){
				if(elem0!=null){
					elem0.paramChanged();
				}
			}
		}
				
		/// <summary>
		/// Runs when the GL control is created, because everything here needs a current GL context.
		/// The shader is built before the model because Mesh.LoadFromMPD2File receives it.
		/// </summary>
		private void glControl_Load(object sender, EventArgs e){
			GL.ClearColor(0.2f, 0.2f, 0.2f, 1f);
			GL.Enable(EnableCap.DepthTest);
			
			//VERTEX SHADER
			string vertexShaderStr = "";
			vertexShaderStr += "#version 330\n ";	//シェーダプログラムのバージョン
			// Per vertex, xyz is a base position and w the length that scales the direction
			// computed below; vertex_rpha holds the angles that are combined with adj_rpha.
			vertexShaderStr += "in vec4 vertex_xyzl;";
			vertexShaderStr += "in vec4 vertex_rpha;";
			vertexShaderStr += "in float vertex_info1;";
			vertexShaderStr += "in float vertex_info2;";
			vertexShaderStr += "uniform mat4 modelMat;";	//モデルビュー行列
			vertexShaderStr += "uniform mat4 viewMat;";		//ビュー行列
			vertexShaderStr += "uniform mat4 projMat;";		//プロジェクション行列
			vertexShaderStr += "uniform vec3 adj_xyz;";	//位置補正量
			vertexShaderStr += "uniform vec4 adj_rpha;";	//姿勢補正量
			vertexShaderStr += "uniform float zMaxColor;";
			vertexShaderStr += "uniform float zMinColor;";
			vertexShaderStr += "uniform float colorMode;";
			vertexShaderStr += "uniform vec3 altColors[256];";
			vertexShaderStr += "uniform vec3 groups_colors[64];";
			vertexShaderStr += "uniform float visibleflags[64];";
			vertexShaderStr += "out vec4 fragment_color;";
			vertexShaderStr += "out float visible;";
			vertexShaderStr += "const float HALFPI = 1.5707963;";
		
			vertexShaderStr += "void main(){";
			
			vertexShaderStr += "\tvec3 newPos=vertex_xyzl.xyz;";
			vertexShaderStr += "\tfloat Px,Py,Pz,Qt,Qx,Qz,Rt,Rx,Rz,St,Sx,Sy,Sz,group;";
			
			// Starts from a unit direction: with every angle 0 this gives P = (-1, 0, 0).
			// adj_rpha.w tilts it out of the x-z plane through Py, and vertex_rpha.w +
			// vertex_rpha.x + adj_rpha.x swings it around y.
			vertexShaderStr += "\tPx=-1*sin(HALFPI+adj_rpha.w)*cos(vertex_rpha.w+vertex_rpha.x+adj_rpha.x);";//補正前PointVectorを算出
			vertexShaderStr += "\tPz=sin(HALFPI+adj_rpha.w)*sin(vertex_rpha.w+vertex_rpha.x+adj_rpha.x);";
			vertexShaderStr += "\tPy=cos(HALFPI+adj_rpha.w);";
			
			// Q and R are the two half-angle quaternions for a rotation about x by vertex_rpha.y +
			// adj_rpha.y, applied as R * P * Q with P treated as a pure quaternion; adj_rpha.y
			// comes from the pitch box in calibParamCanged.
			vertexShaderStr += "\tQt=cos(0.5*-(vertex_rpha.y+adj_rpha.y));";//ロールに対するクオータニオンを算出
			vertexShaderStr += "\tQx=sin(0.5*-(vertex_rpha.y+adj_rpha.y));";
			vertexShaderStr += "\t";
			vertexShaderStr += "\tRt=cos(0.5*(vertex_rpha.y+adj_rpha.y));";
			vertexShaderStr += "\tRx=sin(0.5*(vertex_rpha.y+adj_rpha.y));";
			vertexShaderStr += "\t";
			vertexShaderStr += "\tSt=-Rx*Px;";//ロール補正後のPointVectorを算出
			vertexShaderStr += "\tSx=Rt*Px;";
			vertexShaderStr += "\tSy=Rt*Py-Rx*Pz;";
			vertexShaderStr += "\tSz=Rt*Pz+Rx*Py;";
			vertexShaderStr += "\t";
			vertexShaderStr += "\tPx=St*Qx+Qt*Sx;";
			vertexShaderStr += "\tPy=Qt*Sy+Sz*Qx;";
			vertexShaderStr += "\tPz=Qt*Sz-Sy*Qx;";
			vertexShaderStr += "\t";
			
			// Same R * P * Q pattern for a rotation about z by vertex_rpha.z + adj_rpha.z, which
			// holds the heading box's value; St is kept because the final z uses it.
			vertexShaderStr += "\tQt=cos(0.5*(vertex_rpha.z+adj_rpha.z));";//ピッチに対するクオータニオンを算出
			vertexShaderStr += "\tQz=sin(0.5*(vertex_rpha.z+adj_rpha.z));";
			vertexShaderStr += "\t";
			vertexShaderStr += "\tRt=cos(0.5*-(vertex_rpha.z+adj_rpha.z));";
			vertexShaderStr += "\tRz=sin(0.5*-(vertex_rpha.z+adj_rpha.z));";
			vertexShaderStr += "\t";
			vertexShaderStr += "\tSt=-Rz*Pz;";//ピッチ補正後のPointVectorを算出
			vertexShaderStr += "\tSx=Rt*Px-Rz*Py;";
			vertexShaderStr += "\tSy=Rt*Py+Rz*Px;";
			vertexShaderStr += "\tSz=Rt*Pz;";
			vertexShaderStr += "\t";
			// Final position is the base xyz plus the rotated direction scaled by vertex_xyzl.w,
			// plus adj_xyz; with zero angles and zero adjustment this is xyz + (-w, 0, 0).
			vertexShaderStr += "\tnewPos.x+=(Qt*Sx+Sy*Qz)*vertex_xyzl.w+adj_xyz.x;";
			vertexShaderStr += "\tnewPos.y+=(Qt*Sy-Sx*Qz)*vertex_xyzl.w+adj_xyz.y;";
			vertexShaderStr += "\tnewPos.z+=(St*Qz+Qt*Sz)*vertex_xyzl.w+adj_xyz.z;";
			vertexShaderStr += "\t";

			vertexShaderStr += "\tgl_Position=projMat*viewMat*modelMat*vec4(newPos,1);";
			// The group index is the integer quotient of vertex_info2 by 67108864, so a value of
			// 134217728 selects group 2; it indexes both 64-entry arrays.
			vertexShaderStr += "\tgroup = int(vertex_info2 / 67108864);";
			vertexShaderStr += "\tvisible = visibleflags[int(group)];";
			vertexShaderStr += "\tif(colorMode==1.0){";
			// colorMode 1 draws every vertex white; this form sets 2, so group colors are used.
			vertexShaderStr += "\t\tfragment_color=vec4(1.0f,1.0f,1.0f,10.f);";
			vertexShaderStr += "\t}else{";
			vertexShaderStr += "\t\tfragment_color=vec4(groups_colors[int(group)],1);";
			vertexShaderStr += "\t}";
			vertexShaderStr += "}";
			
			
			
			
			string fragmentShaderStr = "#version 330\n ";//シェーダプログラムのバージョン
			fragmentShaderStr += "in vec4 fragment_color;";
			fragmentShaderStr += "in float visible;";
			fragmentShaderStr += "void main(){";
			// Fragments from vertices whose group flag is 0 are dropped, which hides that group.
			fragmentShaderStr += "if(visible == 0){";
			fragmentShaderStr += "discard;";
			fragmentShaderStr += "}";
			fragmentShaderStr += "gl_FragColor=fragment_color;";
			fragmentShaderStr += "}";
			
			calibShader = Shader.LoadFromString(vertexShaderStr, fragmentShaderStr);		// create new Shader
			calibShader.Use();
			//VERTEX SHADER END
			
			lastworkiingMpdFname = mpdFname;
			// The model file named by the constructor argument is loaded here; its practical Z
			// range becomes the gradation bounds uploaded in paramChanged.
			calibModel = Mesh.LoadFromMPD2File(mpdFname, calibShader);
			
			// set drawing range
			gradationAltMin = calibModel.practicalMinRanges.Z;
			gradationAltMax = calibModel.practicalMaxRanges.Z;

			// shaders for reference data.
			referenceDataShaderPoint = Shader.LoadFromFile("Shaders\\UnlitTransparentVS.glsl", "Shaders\\UnlitTransparentFS.glsl");
			// The three reference shaders share one fragment shader and use relative paths, so the
			// files are looked up from the process's working directory.
			referenceDataShaderPolygon = Shader.LoadFromFile("Shaders\\UnlitTransparent2VS.glsl", "Shaders\\UnlitTransparentFS.glsl");
			referenceDataShaderLine = Shader.LoadFromFile("Shaders\\UnlitTransparent3VS.glsl", "Shaders\\UnlitTransparentFS.glsl");
		}
		
		/// <summary>
		/// Flattens colors to R, G, B triples and drops alpha; 64 colors become 192 floats, which
		/// is what Uniform3 with count 64 expects.
		/// </summary>
		private float[] ColorsToFloatArray(Color4[] colors){
			float[] fa = new float[colors.Length * 3];
			for(int index = 0;index<colors.Length;index++){
				fa[3 * index] = colors[index].R;
				fa[3 * index + 1] = colors[index].G;
				fa[3 * index + 2] = colors[index].B;
			}
			return fa;
		}
				
		private void btn_update_Click(object sender, EventArgs e){
			paramChanged();
		}
		
		private void txt_zShift_TextChanged(object sender, EventArgs e){
			paramChanged();
		}
		
		//new parameter called
		//glControl needs to be invalidate
		public void paramChanged(){
			lock (glLockObject){
				// MakeCurrent binds this form's context to the calling thread, so the uniform
				// calls below reach calibShader's program.
				glControl.MakeCurrent();

				if (calibShader != null){
					// Use must come before the uploads because GL.Uniform writes into the program
					// currently in use.
					calibShader.Use();
					
					int loc_zMAX = calibShader.GetUniofrmLocation("zMaxColor");
					// A location of -1 means the linked program exposes no such uniform, and the
					// upload is skipped.
					if(loc_zMAX >= 0){
						GL.Uniform1(loc_zMAX, gradationAltMax);
					}
					
					int loc_zMin = calibShader.GetUniofrmLocation("zMinColor");
					if(loc_zMin >= 0){
						GL.Uniform1(loc_zMin, gradationAltMin);
					}

					int loc_colorMode = calibShader.GetUniofrmLocation("colorMode");
					if(loc_colorMode >= 0){
						GL.Uniform1(loc_colorMode, colorMode);
					}
					
					int loc_altColors = calibShader.GetUniofrmLocation("altColors");
					if(loc_altColors >= 0){
						// Count 256 with 768 floats: one vec3 per palette entry.
						GL.Uniform3(loc_altColors,256, colorFloatArray);	// Gradation color
					}
					
					int loc_color = calibShader.GetUniofrmLocation("groups_colors");
					if(loc_color >= 0){
						GL.Uniform3(loc_color, 64, ColorsToFloatArray(colors));	// group colors
					}
					
					int loc_visible = calibShader.GetUniofrmLocation("visibleflags");
					if(loc_visible >= 0){
						// 64 floats, one per group; the checkbox, update and constructor paths
						// store only 1 or 0.
						GL.Uniform1(loc_visible,64, visibleflags);	// group visibility
					}
					
					int loc_calib_xyz = calibShader.GetUniofrmLocation("adj_xyz");
					if(loc_calib_xyz >= 0){
						GL.Uniform3(loc_calib_xyz, calibShifts);
					}
					
					int loc_calib_Attitude = calibShader.GetUniofrmLocation("adj_rpha");//calibration Offset
					if(loc_calib_Attitude >= 0){
						GL.Uniform4(loc_calib_Attitude, calibAttitudes);
					}
				}
			}
			
			// After this form's uniforms change, each child viewer refreshes its own.
			safeGlControlInvalidate();
			
			foreach(LWCaliviewer elem in lvwindow){
				if(elem!=null){
					elem.paramChanged();
				}
			}
		}
		
		//----DRAWING
		private void glControl_Paint(object sender, PaintEventArgs e){
		}
		
		//----CONTROL MOVE-BEHAVIOR WITH MOUSE
		private void glControl_MouseDown(object sender, MouseEventArgs e){
		}
		
		private void glControl_MouseMove(object sender, MouseEventArgs e){
		}
		
		private void glControl_MouseUp(object sender, MouseEventArgs e){
			mouseDown = false;
		}
		
		private void glControl_Resize(object sender, EventArgs e){
		}
		
		// EVENT	
		private void OpenTKBasicSampleForm_Load(object sender, EventArgs e){
			// Without a parent form, the command-line check, label reparenting and value import
			// are all skipped; only noApplyBack is cleared.
			if(parent!=null){
				//check tvo flag
				foreach (string elem in System.Environment.GetCommandLineArgs()) {
					// Arguments are trimmed, lowercased and stripped of spaces before comparison,
					// so "TVO_ON" or "Tvo_On " both reveal the tva controls; the first match ends
					// the scan.
					if (elem.Trim().ToLower().Replace(" ","") == "tvo_on") {
						labelTVO.Visible = true;
						textBox_realtime_calib_tva.Visible = true;
						buttonAdj_T_P10.Visible = true;
						buttonAdj_T_P100.Visible = true;
						buttonAdj_T_P1000.Visible = true;
						buttonAdj_T_P10000.Visible = true;
						buttonAdj_T_N10.Visible = true;
						buttonAdj_T_N100.Visible = true;
						buttonAdj_T_N1000.Visible = true;
						buttonAdj_T_N10000.Visible = true;
						break;
					}
				}
				
				new languageManager();
				
				try{
					// Moving each caption label into its icon picture box lets the label's
					// Transparent background show the icon; the label hover handlers forward to
					// that icon.
					pictureBoxRead.Controls.Add(this.labelRead);
					pictureBoxSave.Controls.Add(this.labelSave);
					pictureBoxScreen.Controls.Add(this.labelScreen);
					// The parent's boxes are found by control Name inside panel5 and then
					// panel_insoffset or panel_xyzoffset; any exception here is swallowed and
					// leaves this form's boxes as they are.
					foreach(Control elem1 in parent.Controls){
						if(elem1.Name == "panel5"){
							foreach(Control elem2 in elem1.Controls){
								if(elem2.Name == "panel_insoffset"){
									foreach(Control elem3 in elem2.Controls){
										if(elem3.Name == "textBox_realtime_calib_roll"){
											// Assigning Text raises TextChanged, which runs
											// calibParamCanged; noApplyBack is still true, so
											// nothing is written back to the parent yet.
											textBox_realtime_calib_roll.Text = elem3.Text;
										}else if(elem3.Name == "textBox_realtime_calib_pitch"){
											textBox_realtime_calib_pitch.Text = elem3.Text;
										}else if(elem3.Name == "textBox_realtime_calib_heading"){
											textBox_realtime_calib_heading.Text = elem3.Text;
										}
									}
								}
								if(elem2.Name == "panel_xyzoffset"){
									foreach(Control elem3 in elem2.Controls){
										if(elem3.Name == "textBox_zOffset"){
											textBox_realtime_calib_shift_z.Text = elem3.Text;
										}else if(elem3.Name == "textBox_realtime_calib_tva"){
											textBox_realtime_calib_tva.Text = elem3.Text;
										}else if(elem3.Name == "textBox_realtime_calib_sro"){
											textBox_realtime_calib_sro.Text = elem3.Text;
										}
									}
								}
							}
						}
					}
				}catch(Exception){
				}
			}
			// From here on, accepted edits are mirrored into the parent form.
			noApplyBack= false;
		}
		
		private void calibParamCanged(object sender, EventArgs e){
			calibParamCanged();
		}
		
		/// <summary>
		/// Turns the box contents into shader offsets. Nothing changes unless heading, pitch, roll,
		/// z shift and tva all parse, so a half-typed value like "-" leaves the previous offsets in
		/// place; sro may fail to parse and then counts as 0.
		/// </summary>
		private void calibParamCanged(){
			double ptorad = Math.PI/180;
			
			double sro = 0;
			double hstr,pstr,rstr,tva,zShift;
			hstr=pstr=rstr=zShift=tva=sro;
			double.TryParse(textBox_realtime_calib_sro.Text, out sro);
			if(double.TryParse(textBox_realtime_calib_heading.Text,out hstr)==true){
				if(double.TryParse(textBox_realtime_calib_pitch.Text,out pstr)==true){
					if(double.TryParse(textBox_realtime_calib_roll.Text,out rstr)==true){
						if(double.TryParse(textBox_realtime_calib_shift_z.Text,out zShift)==true){
							if(double.TryParse(textBox_realtime_calib_tva.Text,out tva)==true){
								// Writes the parsed values back into the parent's boxes by Name,
								// with angles to four decimals and z shift to three, so 0.5
								// becomes "0.5000".
								if(parent!=null && !noApplyBack){
									try{
										foreach(Control elem3 in parent.Controls){
											if(elem3.Name == "panel5"){
												foreach(Control elem5 in elem3.Controls){
													if(elem5.Name == "panel_insoffset"){
														foreach(Control elem9 in elem5.Controls){
															if(elem9.Name == "textBox_realtime_calib_roll"){
																elem9.Text = rstr.ToString("F4");
															}else if(elem9.Name == "textBox_realtime_calib_pitch"){
																elem9.Text = pstr.ToString("F4");
															}else if(elem9.Name == "textBox_realtime_calib_heading"){
																elem9.Text = hstr.ToString("F4");
															}
														}
													}
													if(elem5.Name == "panel_xyzoffset"){
														foreach(Control elem9 in elem5.Controls){
															if(elem9.Name == "textBox_zOffset"){
																elem9.Text = zShift.ToString("F3");
															}else if(elem9.Name == "textBox_realtime_calib_tva"){
																elem9.Text = tva.ToString("F4");
															}else if(elem9.Name == "textBox_realtime_calib_sro"){
																elem9.Text = sro.ToString("F4");
															}
														}
													}
												}
											}
										}
									}catch(Exception){
									}
								}
								// Degrees to radians: 0.5 becomes about 0.0087266.
								rstr *= ptorad;
								pstr *= ptorad;
								hstr *= ptorad;
								tva *= ptorad;
								calibAttitudes.X= (float)rstr;
								calibAttitudes.Y = (float)pstr;
								calibAttitudes.Z= (float)hstr;
								// The tva value is stored with Mesh.scannerAngleOffset added; in
								// the shader, W enters through cos(HALFPI + adj_rpha.w).
								calibAttitudes.W= (float)tva + (float)Mesh.scannerAngleOffset;
								calibShifts.Z = (float)zShift;
								
								paramChanged();
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handles every buttonAdj icon. The name splits on '_' into an axis letter and a signed
		/// step: buttonAdj_Y_N100 gives axis Y, sign -1 and divisor 100, so heading drops by 0.01.
		/// </summary>
		private void adjustByButton(object sender, EventArgs e){
			string[] nameArrAll = ((PictureBox) sender).Name.Split('_');
			// Names that do not split into exactly three parts are ignored.
			if(nameArrAll.Length != 3){
				return;
			}
			float mi = 1f;
			if(nameArrAll[2].Contains("N")){
				mi = -1f;
			}
			double devideBy = 1;
			if(!double.TryParse(nameArrAll[2].Replace("P","").Replace("N",""),out devideBy)){
				return;
			}
			// Y is heading, P pitch, R roll, T tva and S sro. The box text must already be a
			// number because double.Parse throws otherwise, and setting Text reruns
			// calibParamCanged through TextChanged.
			if(nameArrAll[1] == "Y"){
				textBox_realtime_calib_heading.Text = (double.Parse(textBox_realtime_calib_heading.Text) + mi / devideBy).ToString();
			}else if(nameArrAll[1] == "P"){
				textBox_realtime_calib_pitch.Text = (double.Parse(textBox_realtime_calib_pitch.Text) + mi / devideBy).ToString();
			}else if(nameArrAll[1] == "R"){
				textBox_realtime_calib_roll.Text = (double.Parse(textBox_realtime_calib_roll.Text) + mi / devideBy).ToString();
			}else if(nameArrAll[1] == "T"){
				textBox_realtime_calib_tva.Text = (double.Parse(textBox_realtime_calib_tva.Text) + mi / devideBy).ToString();
			}else if(nameArrAll[1] == "S"){
				textBox_realtime_calib_sro.Text = (double.Parse(textBox_realtime_calib_sro.Text) + mi / devideBy).ToString();
			}
		}
		
		private void limitChanged(object sender, EventArgs e){
			limit();
		}
		
		private void checkBox_limit_range_CheckedChanged(object sender, EventArgs e){
			limit();
		}
		
		private void limit(){
			paramChanged();
		}
		
		private void button1_Click(object sender, EventArgs e){
			// The new child viewer gets this form and the same calibModel reference, then is
			// tracked in lvwindow for refreshes and closing.
			LWCaliviewer newLW = new LWCaliviewer(this,calibModel,"");
			lvwindow.Add(newLW);
			newLW.Show();
			// Pushes the current box values so the new window starts with them, provided they
			// parse.
			calibParamCanged();
		}
		
		private void button_readMPDfile_Click(object sender, EventArgs e){
			// close all window
			foreach(LWCaliviewer lwv in lvwindow){
				lwv.Close();
				lwv.Dispose();
			}
			lvwindow.Clear();
			
			// The old reference is dropped and a collection forced before the same file is loaded
			// again with the existing calibShader.
			if (calibModel != null) {
				calibModel = null;
				GC.Collect();
			}
			lastworkiingMpdFname = mpdFname;
			calibModel = Mesh.LoadFromMPD2File(mpdFname, calibShader);
		}
		
		private void button_saveCalib_Click(object sender, EventArgs e){
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			DateTime dt=DateTime.Now;
			// The default file name is stamped with the save time, for example
			// garlarel_20240101123000.clb.
			saveFileDialog.FileName = "garlarel_"+dt.ToString("yyyyMMddHHmmss")+".clb";
			
			// Starts the dialog in the model file's folder when that file exists.
			if(File.Exists(mpdFname)){
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(mpdFname);
			}
			saveFileDialog.Filter = languageManager.getStr("ClbFileSelection_en");
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.Title = languageManager.getStr("SelectFileToSave_en");
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.CheckPathExists = true;
			
			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				// The file is plain text in shift_jis: a blank line, a title line, "#" lines for
				// save time and model path, then Key=value lines with the raw box text for
				// heading, pitch, roll and tva; z shift and sro are not written.
				List<string> tmpLinesForFile = new List<string>();
				tmpLinesForFile.Add("");
				tmpLinesForFile.Add("GARLAREL Calibration File");
				tmpLinesForFile.Add("#Save date:"+dt.ToString("yyyy/MM/dd HH:mm:ss"));
				tmpLinesForFile.Add("#calib data:"+lastworkiingMpdFname);
				tmpLinesForFile.Add("HeadingAdjustment="+textBox_realtime_calib_heading.Text);
				tmpLinesForFile.Add("PitchAdjustment="+textBox_realtime_calib_pitch.Text);
				tmpLinesForFile.Add("RollAdjustment="+textBox_realtime_calib_roll.Text);
				tmpLinesForFile.Add("TransversalAdjustment="+textBox_realtime_calib_tva.Text);
				
				StreamWriter sw;
				// Opened with append set to false, so an existing file chosen after the overwrite
				// prompt is replaced.
				sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("shift_jis"));
			
				for(int so = 0;so< tmpLinesForFile.Count;so++){
					sw.WriteLine(tmpLinesForFile[so]);
				}
				sw.Close();
			}
		}

		private void button_readCalib_Click(object sender, EventArgs e){
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.FileName = "";
			if(File.Exists(mpdFname)){
				openFileDialog.InitialDirectory = Path.GetDirectoryName(mpdFname);
			}
			openFileDialog.Filter = languageManager.getStr("ClbFileSelection_en");
			openFileDialog.FilterIndex = 1;
			openFileDialog.Title = languageManager.getStr("SelectFileToOpen_en");
			openFileDialog.RestoreDirectory = true;
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				List<string> tmpReadLines = new List<string>();
				StreamReader sr = new StreamReader(openFileDialog.FileName, Encoding.GetEncoding("shift_jis"));
				// Reads all lines and closes the file before touching any box.
				while (sr.Peek() > -1) {
					tmpReadLines.Add(sr.ReadLine());
				}
				sr.Close();
				
				// A line counts when the key appears anywhere in it; the "Key=" prefix is removed
				// and the rest goes straight into the box, which reruns calibParamCanged. Keys
				// missing from the file leave their box unchanged.
				for(int i=0;i<tmpReadLines.Count;i++){
					if(tmpReadLines[i].IndexOf("RollAdjustment") >= 0){
						textBox_realtime_calib_roll.Text = tmpReadLines[i].Replace("RollAdjustment=","");
					}
					if(tmpReadLines[i].IndexOf("PitchAdjustment") >= 0){
						textBox_realtime_calib_pitch.Text = tmpReadLines[i].Replace("PitchAdjustment=","");
					}
					if(tmpReadLines[i].IndexOf("HeadingAdjustment") >= 0){
						textBox_realtime_calib_heading.Text = tmpReadLines[i].Replace("HeadingAdjustment=","");
					}
					if(tmpReadLines[i].IndexOf("TransversalAdjustment") >= 0){
						textBox_realtime_calib_tva.Text = tmpReadLines[i].Replace("TransversalAdjustment=","");
					}
				}
			}
		}
		
		// Adjust calibration parameter by Keyboard operation.
		private void attrChangeByKey(object sender, KeyEventArgs e){
			// Hooked to KeyDown of the heading, roll and pitch boxes; the target box is found by
			// comparing the sender's Name.
			string name = ((TextBox)sender).Name;
			TextBox targetBox;
			if(name == textBox_realtime_calib_heading.Name){
				targetBox = textBox_realtime_calib_heading;
			}else if(name == textBox_realtime_calib_roll.Name){
				targetBox = textBox_realtime_calib_roll;
			}else if(name == textBox_realtime_calib_pitch.Name){
				targetBox = textBox_realtime_calib_pitch;
			}else if(name == textBox_realtime_calib_tva.Name){
				targetBox = textBox_realtime_calib_tva;
			}else if(name == textBox_realtime_calib_sro.Name){
				targetBox = textBox_realtime_calib_sro;
			}else{
				return;
			}
			double tmpvalue = 0;
			// Right adds 0.0001 and Left subtracts it, ten times as much with Shift, so 1.2345
			// moves to about 1.2346, or 1.2355 with Shift. Non-numeric text ignores the keys.
			if(double.TryParse(targetBox.Text,out tmpvalue)){
				if(e.KeyCode == Keys.Right){
					tmpvalue += e.Shift?0.001:0.0001;
					targetBox.Text = tmpvalue.ToString();
				}else if(e.KeyCode == Keys.Left){
					tmpvalue -= e.Shift?0.001:0.0001;
					targetBox.Text = tmpvalue.ToString();
				}
			}
		}
				
		// change group color.
		private void gourpColorChanged(object sender, EventArgs e){
			ColorDialog colorDig = new ColorDialog();
			colorDig.Color = ((Label)sender).BackColor;
			colorDig.AllowFullOpen = true;
			colorDig.SolidColorOnly = false;

			if (colorDig.ShowDialog() == DialogResult.OK){
				((System.Windows.Forms.Label)sender).BackColor = colorDig.Color;
				// The label's Name carries the one-based group number: "color_3" updates
				// colors[2].
				int ru = int.Parse(((Label)sender).Name.ToString().Replace("color_",""))-1;
				this.colors[ru] = colorDig.Color;
				paramChanged();
			}
		}
		
		// change group visibility
		private void groupCheckChanged(object sender, EventArgs e){
			// "checkBox_calib5" maps to visibleflags[4]; checked stores 1 and unchecked 0.
			int gnum = int.Parse(((CheckBox)sender).Name.ToString().Replace("checkBox_calib","")) - 1;
			this.visibleflags[gnum] = ((CheckBox)sender).Checked?1:0;
			paramChanged();
		}
		
		private void label40_Click(object sender, EventArgs e){
		}
	
		void buttonRec_Click(object sender, EventArgs e){
			addOneCalib();
		}
		
		void addOneCalib(){
			// Adds a row: column 0 holds its zero-based index, column 1 the offset set as text,
			// column 2 an editable memo and column 3 the " X " delete marker.
			dataGridView_Calib.Rows.Add(new DataGridViewRow());
			dataGridView_Calib.Rows[dataGridView_Calib.Rows.Count-1].Cells[0].Value = (dataGridView_Calib.Rows.Count-1).ToString();
			float rStr,pStr,hStr;
			rStr=pStr=hStr=0;

			// Each TryParse runs only if the previous one succeeded; a failure sets that value to
			// 0 and leaves the later ones at 0.
			if(float.TryParse(textBox_realtime_calib_roll.Text,out rStr)){
				if(float.TryParse(textBox_realtime_calib_pitch.Text,out pStr)){
					if(float.TryParse(textBox_realtime_calib_heading.Text,out hStr)){
					}
				}
			}
			// z shift and tva use float.Parse and throw on non-numeric text; the arguments go in
			// as (roll, pitch, heading, 0, 0, z, tva, 0).
			dataGridView_Calib.Rows[dataGridView_Calib.Rows.Count-1].Cells[1].Value = new adjustmentSet(rStr,pStr,hStr,0,0,float.Parse(textBox_realtime_calib_shift_z.Text),float.Parse(textBox_realtime_calib_tva.Text),0).ToString();
			dataGridView_Calib.Rows[dataGridView_Calib.Rows.Count-1].Cells[2].Value = "  ";
			dataGridView_Calib.Rows[dataGridView_Calib.Rows.Count-1].Cells[3].Value = " X ";
		}
		
		private void dataGridView_Calib_CellContentClick(object sender, DataGridViewCellEventArgs e){
			int rowNum = e.RowIndex;
			// Row -1 is the header, so both branches need RowIndex >= 0. Clicking column 1 parses
			// the stored text back with adjustmentSet.fromStr and refills the boxes; each
			// assignment raises TextChanged, so offsets are recomputed after every box.
			if(e.ColumnIndex == 1 && e.RowIndex >= 0){	//クリックされたデータを復元する
				adjustmentSet thisinfo =adjustmentSet.fromStr(dataGridView_Calib.Rows[rowNum].Cells[1].Value.ToString());
				textBox_realtime_calib_roll.Text = thisinfo.format(thisinfo.rShift);
				textBox_realtime_calib_pitch.Text = thisinfo.format(thisinfo.pShift);
				textBox_realtime_calib_heading.Text = thisinfo.format(thisinfo.hShift);
				textBox_realtime_calib_shift_z.Text = thisinfo.zShift.ToString();
				textBox_realtime_calib_tva.Text = thisinfo.tvaShift.ToString();
			}else if(e.ColumnIndex == 3 && e.RowIndex >= 0){
				// After removal, the remaining rows are renumbered 0..n-1 so column 0 keeps
				// matching row position.
				dataGridView_Calib.Rows.RemoveAt(e.RowIndex);
				for(rowNum=0;rowNum<dataGridView_Calib.Rows.Count;rowNum++){
					dataGridView_Calib.Rows[rowNum].Cells[0].Value = rowNum.ToString();
				}
			}
		}
		
		/// <summary>
		/// Copies group colors and visibility supplied by the caller. Both loops run to
		/// _group_colors.Length, so the flag array must be at least that long and neither may
		/// exceed 64.
		/// </summary>
		public void updateColorAndVisibleFlag(Color[] _group_colors,bool[] _group_visibleflags){
			for (int i = 0; i < _group_colors.Length; i++) {
				this.visibleflags[i] = _group_visibleflags[i] ? 1 : 0;
			}
			for (int i = 0; i < _group_colors.Length; i++) {
				this.colors[i] = _group_colors[i];
			}
			paramChanged();
		}
		
		void label_refdata_point_Click(object sender, EventArgs e){
			addReferenceData(0);
		}
		
		void label_refdata_polygon_Click(object sender, EventArgs e){
			addReferenceData(1);
		}

		/// <summary>
		/// kind 0 loads points, 1 polygons and 2 lines; each kind picks its dialog title, shader,
		/// target field and the number passed to the Mesh constructor.
		/// </summary>
		void addReferenceData(int kind){
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.FileName = "";
			if(File.Exists(mpdFname)){
				openFileDialog.InitialDirectory = Path.GetDirectoryName(mpdFname);
			}
			openFileDialog.Filter = languageManager.getStr("ReferenceDataSelection_en");
			openFileDialog.FilterIndex = 1;
			openFileDialog.Title = (kind == 1) ? languageManager.getStr("SelectReferenceDataFilePolygon_en")
				:((kind == 0) ? languageManager.getStr("SelectReferenceDataFilePoints_en")
				: languageManager.getStr("SelectReferenceDataFileLine_en"));
			openFileDialog.RestoreDirectory = true;
			openFileDialog.CheckFileExists = true;
			openFileDialog.CheckPathExists = true;
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				List<Vertex> refData = new List<Vertex>();
				using (StreamReader sr = new StreamReader(openFileDialog.FileName)) {
					while (sr.Peek() > -1) {
						// Lines with fewer than three comma fields, or whose first three fields
						// are not all numeric, are skipped; extra fields are ignored.
						string nowLine = sr.ReadLine().Trim();
						if (nowLine != "") {
							string[] location = nowLine.Split(',');
							if (location.Length > 2) {//この場合xyzrgbとみなす。
								double fa = 0, fb = 0, fc = 0;
								if (double.TryParse(location[0], out fa) && double.TryParse(location[1], out fb) && double.TryParse(location[2], out fc)) {
									// Offset setting
									Vertex rData = new Vertex(new Vector3((float)(fa-calibModel.baseX),(float)(fb-calibModel.baseY),(float)(fc-calibModel.baseZ)));
									refData.Add(rData);
								}else{
									continue;
								}
							}else{
								continue;
							}
						}
					}
				}
				// create new MESH object at appropriate place
				if(kind == 0){
					// The new mesh replaces the previous one of the same kind.
					refDataPointModel= null;
					refDataPointModel = new Mesh(refData.ToArray(), referenceDataShaderPoint,0);
				}else if(kind == 1){
					refDataPolygonModel= null;
					refDataPolygonModel = new Mesh(refData.ToArray(), referenceDataShaderPolygon,1);
				}else if(kind == 2){
					refDataLineModel= null;
					refDataLineModel = new Mesh(refData.ToArray(), referenceDataShaderLine,2);
				}
				paramChanged();
			}
		}
		
		/// <summary>
		/// Picks a color for the point reference data and stores it in the label's BackColor;
		/// paramChanged runs even when the dialog is cancelled.
		/// </summary>
		void color_refdata_point_Click(object sender, EventArgs e){
			ColorDialog colorDig = new ColorDialog();
			colorDig.Color = ((Label)sender).BackColor;
			colorDig.AllowFullOpen = true;
			colorDig.SolidColorOnly = false;

			if(colorDig.ShowDialog()== DialogResult.OK){
				((System.Windows.Forms.Label)sender).BackColor = colorDig.Color;
			}
			paramChanged();
		}
		
		/// <summary>
		/// Same flow as the point color handler, for the polygon label.
		/// </summary>
		void color_refdata_polygon_Click(object sender, EventArgs e){
			ColorDialog colorDig = new ColorDialog();
			colorDig.Color = ((Label)sender).BackColor;
			colorDig.AllowFullOpen = true;
			colorDig.SolidColorOnly = false;

			if(colorDig.ShowDialog()== DialogResult.OK){
				((System.Windows.Forms.Label)sender).BackColor = colorDig.Color;
			}
			paramChanged();
		}
				
		void checkBox_refdata_point_CheckedChanged(object sender, EventArgs e){
			this.paramChanged();
		}
		
		void checkBox_refdata_polygon_CheckedChanged(object sender, EventArgs e){
			this.paramChanged();
		}

		void trackBar_refdata_point_ValueChanged(object sender, EventArgs e){
			paramChanged();
		}
		
		void trackBar_refdata_polygon_Scroll(object sender, EventArgs e){
			paramChanged();
		}
		
		void label_refdata_line_Click(object sender, EventArgs e){
			addReferenceData(2);
		}		
		
		/// <summary>
		/// Same flow as the point color handler, for the line label.
		/// </summary>
		void color_refdata_line_Click(object sender, EventArgs e){
			ColorDialog colorDig = new ColorDialog();
			colorDig.Color = ((Label)sender).BackColor;
			colorDig.AllowFullOpen = true;
			colorDig.SolidColorOnly = false;

			if(colorDig.ShowDialog()== DialogResult.OK){
				((System.Windows.Forms.Label)sender).BackColor = colorDig.Color;
			}
			paramChanged();
		}
				
		void checkBox_refdata_line_CheckedChanged(object sender, EventArgs e){
			this.paramChanged();
		}
		
		void trackBar_refdata_line_ValueChanged(object sender, EventArgs e){
			paramChanged();
		}
		
		
		
		/// <summary>
		/// Closes and disposes every child viewer and drops the model reference as the form closes.
		/// </summary>
		void LWCaliviewerParent_FormClosing(object sender, FormClosingEventArgs e){
			foreach(LWCaliviewer l in lvwindow){
				if(l!=null){
					l.Close();
					l.Dispose();
				}
			}
			calibModel = null;
		}
				
		/// <summary>
		/// Hover shows the BackgroundImage as the icon image; leaving restores InitialImage.
		/// </summary>
		void icon_mouse_enter(object sender,EventArgs e){
			PictureBox targetIcon = (PictureBox)sender;
			targetIcon.Image = targetIcon.BackgroundImage;
		}
		void icon_mouse_leave(object sender,EventArgs e){
			PictureBox targetIcon = (PictureBox)sender;
			targetIcon.Image = targetIcon.InitialImage;
		}


		/// <summary>
		/// The caption label sits inside its icon, so hover over the label is forwarded to that
		/// icon's image swap.
		/// </summary>
		private void labelRead_MouseEnter(object sender, EventArgs e)
		{
		    icon_mouse_enter(pictureBoxRead, e);
		}
		
		private void labelRead_MouseLeave(object sender, EventArgs e)
		{
		    icon_mouse_leave(pictureBoxRead, e);
		}
		
		private void labelSave_MouseEnter(object sender, EventArgs e)
		{
		    icon_mouse_enter(pictureBoxSave, e);
		}
		
		private void labelSave_MouseLeave(object sender, EventArgs e)
		{
		    icon_mouse_leave(pictureBoxSave, e);
		}
		
		private void labelScreen_MouseEnter(object sender, EventArgs e)
		{
		    icon_mouse_enter(pictureBoxScreen, e);
		}
		
		private void labelScreen_MouseLeave(object sender, EventArgs e)
		{
		    icon_mouse_leave(pictureBoxScreen, e);
		}
	}
}
