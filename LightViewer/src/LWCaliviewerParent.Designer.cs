namespace LightViewer
{
	partial class LWCaliviewerParent
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox textBox_realtime_calib_heading;
		public System.Windows.Forms.TextBox textBox_realtime_calib_roll;
		public System.Windows.Forms.TextBox textBox_realtime_calib_pitch;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label49;
		public System.Windows.Forms.TextBox textBox_realtime_calib_shift_z;
		private System.Windows.Forms.Label label40;
		private OpenTK.GLControl glControl;
		private System.Windows.Forms.DataGridView dataGridView_Calib;
		private System.Windows.Forms.DataGridViewTextBoxColumn read;
		private System.Windows.Forms.DataGridViewTextBoxColumn Attitude;
		private System.Windows.Forms.DataGridViewTextBoxColumn Memo;
		private System.Windows.Forms.DataGridViewTextBoxColumn delete;
		public System.Windows.Forms.Label color_refdata_point;
		public System.Windows.Forms.Label color_refdata_polygon;
		private System.Windows.Forms.Label label_refdata_polygon;
		private System.Windows.Forms.Label label_refdata_point;
		public System.Windows.Forms.TrackBar trackBar_refdata_polygon;
		public System.Windows.Forms.TrackBar trackBar_refdata_point;
		public System.Windows.Forms.Label color_refdata_line;
		private System.Windows.Forms.Label label_refdata_line;
		public System.Windows.Forms.TrackBar trackBar_refdata_line;
		private System.Windows.Forms.PictureBox pictureBoxRead;
		private System.Windows.Forms.PictureBox pictureBoxSave;
		private System.Windows.Forms.PictureBox pictureBoxScreen;
		private System.Windows.Forms.PictureBox buttonAdj_Y_N10;
		private System.Windows.Forms.PictureBox buttonAdj_Y_N100;
		private System.Windows.Forms.PictureBox buttonAdj_Y_N1000;
		private System.Windows.Forms.PictureBox buttonAdj_Y_N10000;
		private System.Windows.Forms.PictureBox buttonAdj_Y_P10000;
		private System.Windows.Forms.PictureBox buttonAdj_Y_P1000;
		private System.Windows.Forms.PictureBox buttonAdj_Y_P100;
		private System.Windows.Forms.PictureBox buttonAdj_Y_P10;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.PictureBox pictureBox44;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.PictureBox buttonAdj_R_N10;
		private System.Windows.Forms.PictureBox buttonAdj_R_N100;
		private System.Windows.Forms.PictureBox buttonAdj_R_N1000;
		private System.Windows.Forms.PictureBox buttonAdj_R_N10000;
		private System.Windows.Forms.PictureBox buttonAdj_R_P10;
		private System.Windows.Forms.PictureBox buttonAdj_R_P100;
		private System.Windows.Forms.PictureBox buttonAdj_R_P1000;
		private System.Windows.Forms.PictureBox buttonAdj_R_P10000;
		private System.Windows.Forms.PictureBox buttonAdj_P_N10;
		private System.Windows.Forms.PictureBox buttonAdj_P_N100;
		private System.Windows.Forms.PictureBox buttonAdj_P_N1000;
		private System.Windows.Forms.PictureBox buttonAdj_P_N10000;
		private System.Windows.Forms.PictureBox buttonAdj_P_P10;
		private System.Windows.Forms.PictureBox buttonAdj_P_P100;
		private System.Windows.Forms.PictureBox buttonAdj_P_P1000;
		private System.Windows.Forms.PictureBox buttonAdj_P_P10000;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel10;
		public BrariRex.MioCheckbox mio_checkBox_refdata_polygon;
		public BrariRex.MioCheckbox mio_checkBox_refdata_line;
		public BrariRex.MioCheckbox mio_checkBox_refdata_point;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelRead;
		private System.Windows.Forms.Panel button_readCalib;
		private System.Windows.Forms.Label labelSave;
		private System.Windows.Forms.Panel button_saveCalib;
		private System.Windows.Forms.Label labelScreen;
		private System.Windows.Forms.Panel button1;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.PictureBox buttonAdj_T_N10;
		private System.Windows.Forms.PictureBox buttonAdj_T_N100;
		private System.Windows.Forms.PictureBox buttonAdj_T_N1000;
		private System.Windows.Forms.PictureBox buttonAdj_T_N10000;
		private System.Windows.Forms.PictureBox buttonAdj_T_P10;
		private System.Windows.Forms.PictureBox buttonAdj_T_P100;
		private System.Windows.Forms.PictureBox buttonAdj_T_P1000;
		private System.Windows.Forms.PictureBox buttonAdj_T_P10000;
		public System.Windows.Forms.TextBox textBox_realtime_calib_tva;
		private System.Windows.Forms.Label labelTVO;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.PictureBox buttonAdj_S_N10;
		private System.Windows.Forms.PictureBox buttonAdj_S_N100;
		private System.Windows.Forms.PictureBox buttonAdj_S_N1000;
		private System.Windows.Forms.PictureBox buttonAdj_S_N10000;
		private System.Windows.Forms.PictureBox buttonAdj_S_P10;
		private System.Windows.Forms.PictureBox buttonAdj_S_P100;
		private System.Windows.Forms.PictureBox buttonAdj_S_P1000;
		private System.Windows.Forms.PictureBox buttonAdj_S_P10000;
		public System.Windows.Forms.TextBox textBox_realtime_calib_sro;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_ini_T;
		private System.Windows.Forms.Label label_ini_R;
		private System.Windows.Forms.Label label_ini_P;
		private System.Windows.Forms.Label label_ini_H;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label5;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LWCaliviewerParent));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label31 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox_realtime_calib_heading = new System.Windows.Forms.TextBox();
			this.textBox_realtime_calib_roll = new System.Windows.Forms.TextBox();
			this.textBox_realtime_calib_pitch = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.textBox_realtime_calib_shift_z = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.color_refdata_polygon = new System.Windows.Forms.Label();
			this.trackBar_refdata_polygon = new System.Windows.Forms.TrackBar();
			this.color_refdata_line = new System.Windows.Forms.Label();
			this.label_refdata_line = new System.Windows.Forms.Label();
			this.trackBar_refdata_line = new System.Windows.Forms.TrackBar();
			this.color_refdata_point = new System.Windows.Forms.Label();
			this.label_refdata_polygon = new System.Windows.Forms.Label();
			this.label_refdata_point = new System.Windows.Forms.Label();
			this.trackBar_refdata_point = new System.Windows.Forms.TrackBar();
			this.glControl = new OpenTK.GLControl();
			this.dataGridView_Calib = new System.Windows.Forms.DataGridView();
			this.read = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Attitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.delete = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pictureBoxRead = new System.Windows.Forms.PictureBox();
			this.pictureBoxSave = new System.Windows.Forms.PictureBox();
			this.pictureBoxScreen = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_N10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_N100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_N1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_N10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_P10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_P1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_P100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_Y_P10 = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.mio_checkBox_refdata_polygon = new BrariRex.MioCheckbox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.mio_checkBox_refdata_line = new BrariRex.MioCheckbox();
			this.label6 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.mio_checkBox_refdata_point = new BrariRex.MioCheckbox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.pictureBox44 = new System.Windows.Forms.PictureBox();
			this.panel14 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonAdj_R_N10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_N100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_N1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_N10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_P10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_P100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_P1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_R_P10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_N10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_N100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_N1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_N10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_P10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_P100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_P1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_P_P10000 = new System.Windows.Forms.PictureBox();
			this.panel11 = new System.Windows.Forms.Panel();
			this.panel13 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label_ini_T = new System.Windows.Forms.Label();
			this.label_ini_R = new System.Windows.Forms.Label();
			this.label_ini_P = new System.Windows.Forms.Label();
			this.label_ini_H = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.buttonAdj_S_N10 = new System.Windows.Forms.PictureBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.buttonAdj_S_N100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_N10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_S_N1000 = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.buttonAdj_S_N10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_N100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_S_P10 = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonAdj_S_P100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_N1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_S_P1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_S_P10000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_N10000 = new System.Windows.Forms.PictureBox();
			this.textBox_realtime_calib_sro = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonAdj_T_P10 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_P100 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_P1000 = new System.Windows.Forms.PictureBox();
			this.buttonAdj_T_P10000 = new System.Windows.Forms.PictureBox();
			this.textBox_realtime_calib_tva = new System.Windows.Forms.TextBox();
			this.labelTVO = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel10 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelRead = new System.Windows.Forms.Label();
			this.button_readCalib = new System.Windows.Forms.Panel();
			this.labelSave = new System.Windows.Forms.Label();
			this.button_saveCalib = new System.Windows.Forms.Panel();
			this.labelScreen = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_polygon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_line)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_point)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Calib)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRead)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P10)).BeginInit();
			this.panel4.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
			this.panel14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P10000)).BeginInit();
			this.panel11.SuspendLayout();
			this.panel13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N10000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P1000)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P10000)).BeginInit();
			this.panel10.SuspendLayout();
			this.panel2.SuspendLayout();
			this.button_readCalib.SuspendLayout();
			this.button_saveCalib.SuspendLayout();
			this.button1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.ForeColor = System.Drawing.Color.White;
			this.label31.Name = "label31";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Name = "label4";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Name = "label8";
			// 
			// textBox_realtime_calib_heading
			// 
			this.textBox_realtime_calib_heading.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_heading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_heading, "textBox_realtime_calib_heading");
			this.textBox_realtime_calib_heading.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_heading.Name = "textBox_realtime_calib_heading";
			this.textBox_realtime_calib_heading.TextChanged += new System.EventHandler(this.calibParamCanged);
			this.textBox_realtime_calib_heading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.attrChangeByKey);
			// 
			// textBox_realtime_calib_roll
			// 
			this.textBox_realtime_calib_roll.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_roll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_roll, "textBox_realtime_calib_roll");
			this.textBox_realtime_calib_roll.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_roll.Name = "textBox_realtime_calib_roll";
			this.textBox_realtime_calib_roll.TextChanged += new System.EventHandler(this.calibParamCanged);
			this.textBox_realtime_calib_roll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.attrChangeByKey);
			// 
			// textBox_realtime_calib_pitch
			// 
			this.textBox_realtime_calib_pitch.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_pitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_pitch, "textBox_realtime_calib_pitch");
			this.textBox_realtime_calib_pitch.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_pitch.Name = "textBox_realtime_calib_pitch";
			this.textBox_realtime_calib_pitch.TextChanged += new System.EventHandler(this.calibParamCanged);
			this.textBox_realtime_calib_pitch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.attrChangeByKey);
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.ForeColor = System.Drawing.Color.White;
			this.label44.Name = "label44";
			// 
			// label46
			// 
			resources.ApplyResources(this.label46, "label46");
			this.label46.ForeColor = System.Drawing.Color.White;
			this.label46.Name = "label46";
			// 
			// label50
			// 
			resources.ApplyResources(this.label50, "label50");
			this.label50.ForeColor = System.Drawing.Color.White;
			this.label50.Name = "label50";
			// 
			// label49
			// 
			resources.ApplyResources(this.label49, "label49");
			this.label49.ForeColor = System.Drawing.Color.White;
			this.label49.Name = "label49";
			// 
			// textBox_realtime_calib_shift_z
			// 
			this.textBox_realtime_calib_shift_z.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_shift_z.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_shift_z, "textBox_realtime_calib_shift_z");
			this.textBox_realtime_calib_shift_z.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_shift_z.Name = "textBox_realtime_calib_shift_z";
			this.textBox_realtime_calib_shift_z.TextChanged += new System.EventHandler(this.calibParamCanged);
			// 
			// label40
			// 
			resources.ApplyResources(this.label40, "label40");
			this.label40.ForeColor = System.Drawing.Color.White;
			this.label40.Name = "label40";
			this.label40.Click += new System.EventHandler(this.label40_Click);
			// 
			// color_refdata_polygon
			// 
			resources.ApplyResources(this.color_refdata_polygon, "color_refdata_polygon");
			this.color_refdata_polygon.BackColor = System.Drawing.Color.Red;
			this.color_refdata_polygon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color_refdata_polygon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.color_refdata_polygon.ForeColor = System.Drawing.Color.White;
			this.color_refdata_polygon.Name = "color_refdata_polygon";
			this.color_refdata_polygon.Click += new System.EventHandler(this.color_refdata_polygon_Click);
			// 
			// trackBar_refdata_polygon
			// 
			resources.ApplyResources(this.trackBar_refdata_polygon, "trackBar_refdata_polygon");
			this.trackBar_refdata_polygon.Name = "trackBar_refdata_polygon";
			this.trackBar_refdata_polygon.TickFrequency = 10;
			this.trackBar_refdata_polygon.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar_refdata_polygon.Value = 8;
			this.trackBar_refdata_polygon.Scroll += new System.EventHandler(this.trackBar_refdata_polygon_Scroll);
			// 
			// color_refdata_line
			// 
			resources.ApplyResources(this.color_refdata_line, "color_refdata_line");
			this.color_refdata_line.BackColor = System.Drawing.Color.Red;
			this.color_refdata_line.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color_refdata_line.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.color_refdata_line.ForeColor = System.Drawing.Color.White;
			this.color_refdata_line.Name = "color_refdata_line";
			this.color_refdata_line.Click += new System.EventHandler(this.color_refdata_line_Click);
			// 
			// label_refdata_line
			// 
			resources.ApplyResources(this.label_refdata_line, "label_refdata_line");
			this.label_refdata_line.ForeColor = System.Drawing.Color.Aqua;
			this.label_refdata_line.Name = "label_refdata_line";
			this.label_refdata_line.Click += new System.EventHandler(this.label_refdata_line_Click);
			// 
			// trackBar_refdata_line
			// 
			resources.ApplyResources(this.trackBar_refdata_line, "trackBar_refdata_line");
			this.trackBar_refdata_line.Name = "trackBar_refdata_line";
			this.trackBar_refdata_line.TickFrequency = 10;
			this.trackBar_refdata_line.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar_refdata_line.Value = 8;
			this.trackBar_refdata_line.ValueChanged += new System.EventHandler(this.trackBar_refdata_line_ValueChanged);
			// 
			// color_refdata_point
			// 
			resources.ApplyResources(this.color_refdata_point, "color_refdata_point");
			this.color_refdata_point.BackColor = System.Drawing.Color.Red;
			this.color_refdata_point.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.color_refdata_point.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.color_refdata_point.ForeColor = System.Drawing.Color.White;
			this.color_refdata_point.Name = "color_refdata_point";
			this.color_refdata_point.Click += new System.EventHandler(this.color_refdata_point_Click);
			// 
			// label_refdata_polygon
			// 
			resources.ApplyResources(this.label_refdata_polygon, "label_refdata_polygon");
			this.label_refdata_polygon.ForeColor = System.Drawing.Color.Aqua;
			this.label_refdata_polygon.Name = "label_refdata_polygon";
			this.label_refdata_polygon.Click += new System.EventHandler(this.label_refdata_polygon_Click);
			// 
			// label_refdata_point
			// 
			resources.ApplyResources(this.label_refdata_point, "label_refdata_point");
			this.label_refdata_point.ForeColor = System.Drawing.Color.Aqua;
			this.label_refdata_point.Name = "label_refdata_point";
			this.label_refdata_point.Click += new System.EventHandler(this.label_refdata_point_Click);
			// 
			// trackBar_refdata_point
			// 
			resources.ApplyResources(this.trackBar_refdata_point, "trackBar_refdata_point");
			this.trackBar_refdata_point.Name = "trackBar_refdata_point";
			this.trackBar_refdata_point.TickFrequency = 10;
			this.trackBar_refdata_point.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar_refdata_point.Value = 8;
			this.trackBar_refdata_point.ValueChanged += new System.EventHandler(this.trackBar_refdata_point_ValueChanged);
			// 
			// glControl
			// 
			this.glControl.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.glControl, "glControl");
			this.glControl.Name = "glControl";
			this.glControl.VSync = false;
			this.glControl.Load += new System.EventHandler(this.glControl_Load);
			// 
			// dataGridView_Calib
			// 
			this.dataGridView_Calib.AllowUserToAddRows = false;
			this.dataGridView_Calib.AllowUserToOrderColumns = true;
			resources.ApplyResources(this.dataGridView_Calib, "dataGridView_Calib");
			this.dataGridView_Calib.BackgroundColor = System.Drawing.Color.FromArgb(66, 66, 66);
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_Calib.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_Calib.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_Calib.ColumnHeadersVisible = false;
			this.dataGridView_Calib.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.read,
				this.Attitude,
				this.Memo,
				this.delete});
			this.dataGridView_Calib.Cursor = System.Windows.Forms.Cursors.Hand;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView_Calib.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView_Calib.Name = "dataGridView_Calib";
			this.dataGridView_Calib.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_Calib.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridView_Calib.RowHeadersVisible = false;
			this.dataGridView_Calib.RowTemplate.Height = 21;
			this.dataGridView_Calib.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Calib_CellContentClick);
			// 
			// read
			// 
			this.read.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
			this.read.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.read, "read");
			this.read.Name = "read";
			this.read.ReadOnly = true;
			// 
			// Attitude
			// 
			this.Attitude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Aqua;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Attitude.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.Attitude, "Attitude");
			this.Attitude.Name = "Attitude";
			this.Attitude.ReadOnly = true;
			// 
			// Memo
			// 
			this.Memo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
			this.Memo.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.Memo, "Memo");
			this.Memo.Name = "Memo";
			// 
			// delete
			// 
			this.delete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.Black;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Aqua;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Gray;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
			this.delete.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.delete, "delete");
			this.delete.Name = "delete";
			this.delete.ReadOnly = true;
			// 
			// pictureBoxRead
			// 
			this.pictureBoxRead.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pictureBoxRead, "pictureBoxRead");
			this.pictureBoxRead.Name = "pictureBoxRead";
			this.pictureBoxRead.TabStop = false;
			this.pictureBoxRead.Click += new System.EventHandler(this.button_readCalib_Click);
			this.pictureBoxRead.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.pictureBoxRead.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// pictureBoxSave
			// 
			this.pictureBoxSave.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pictureBoxSave, "pictureBoxSave");
			this.pictureBoxSave.Name = "pictureBoxSave";
			this.pictureBoxSave.TabStop = false;
			this.pictureBoxSave.Click += new System.EventHandler(this.button_saveCalib_Click);
			this.pictureBoxSave.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.pictureBoxSave.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// pictureBoxScreen
			// 
			this.pictureBoxScreen.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pictureBoxScreen, "pictureBoxScreen");
			this.pictureBoxScreen.Name = "pictureBoxScreen";
			this.pictureBoxScreen.TabStop = false;
			this.pictureBoxScreen.Click += new System.EventHandler(this.button1_Click);
			this.pictureBoxScreen.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.pictureBoxScreen.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_N10
			// 
			this.buttonAdj_Y_N10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_N10, "buttonAdj_Y_N10");
			this.buttonAdj_Y_N10.Name = "buttonAdj_Y_N10";
			this.buttonAdj_Y_N10.TabStop = false;
			this.buttonAdj_Y_N10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_N10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_N10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_N100
			// 
			this.buttonAdj_Y_N100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_N100, "buttonAdj_Y_N100");
			this.buttonAdj_Y_N100.Name = "buttonAdj_Y_N100";
			this.buttonAdj_Y_N100.TabStop = false;
			this.buttonAdj_Y_N100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_N100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_N100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_N1000
			// 
			this.buttonAdj_Y_N1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_N1000, "buttonAdj_Y_N1000");
			this.buttonAdj_Y_N1000.Name = "buttonAdj_Y_N1000";
			this.buttonAdj_Y_N1000.TabStop = false;
			this.buttonAdj_Y_N1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_N1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_N1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_N10000
			// 
			this.buttonAdj_Y_N10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_N10000, "buttonAdj_Y_N10000");
			this.buttonAdj_Y_N10000.Name = "buttonAdj_Y_N10000";
			this.buttonAdj_Y_N10000.TabStop = false;
			this.buttonAdj_Y_N10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_N10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_N10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_P10000
			// 
			this.buttonAdj_Y_P10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_P10000, "buttonAdj_Y_P10000");
			this.buttonAdj_Y_P10000.Name = "buttonAdj_Y_P10000";
			this.buttonAdj_Y_P10000.TabStop = false;
			this.buttonAdj_Y_P10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_P10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_P10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_P1000
			// 
			this.buttonAdj_Y_P1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_P1000, "buttonAdj_Y_P1000");
			this.buttonAdj_Y_P1000.Name = "buttonAdj_Y_P1000";
			this.buttonAdj_Y_P1000.TabStop = false;
			this.buttonAdj_Y_P1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_P1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_P1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_P100
			// 
			this.buttonAdj_Y_P100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_P100, "buttonAdj_Y_P100");
			this.buttonAdj_Y_P100.Name = "buttonAdj_Y_P100";
			this.buttonAdj_Y_P100.TabStop = false;
			this.buttonAdj_Y_P100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_P100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_P100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_Y_P10
			// 
			this.buttonAdj_Y_P10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_Y_P10, "buttonAdj_Y_P10");
			this.buttonAdj_Y_P10.Name = "buttonAdj_Y_P10";
			this.buttonAdj_Y_P10.TabStop = false;
			this.buttonAdj_Y_P10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_Y_P10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_Y_P10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(51, 51, 52);
			this.panel4.Controls.Add(this.panel7);
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Controls.Add(this.label6);
			this.panel4.Controls.Add(this.panel5);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.FromArgb(85, 86, 87);
			this.panel7.Controls.Add(this.label_refdata_polygon);
			this.panel7.Controls.Add(this.color_refdata_polygon);
			this.panel7.Controls.Add(this.mio_checkBox_refdata_polygon);
			this.panel7.Controls.Add(this.trackBar_refdata_polygon);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// mio_checkBox_refdata_polygon
			// 
			this.mio_checkBox_refdata_polygon.DistanceFromSquareToText = 0;
			this.mio_checkBox_refdata_polygon.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.mio_checkBox_refdata_polygon, "mio_checkBox_refdata_polygon");
			this.mio_checkBox_refdata_polygon.Name = "mio_checkBox_refdata_polygon";
			this.mio_checkBox_refdata_polygon.UseVisualStyleBackColor = true;
			this.mio_checkBox_refdata_polygon.CheckedChanged += new System.EventHandler(this.checkBox_refdata_polygon_CheckedChanged);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(85, 86, 87);
			this.panel6.Controls.Add(this.color_refdata_line);
			this.panel6.Controls.Add(this.mio_checkBox_refdata_line);
			this.panel6.Controls.Add(this.label_refdata_line);
			this.panel6.Controls.Add(this.trackBar_refdata_line);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// mio_checkBox_refdata_line
			// 
			this.mio_checkBox_refdata_line.DistanceFromSquareToText = 0;
			this.mio_checkBox_refdata_line.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.mio_checkBox_refdata_line, "mio_checkBox_refdata_line");
			this.mio_checkBox_refdata_line.Name = "mio_checkBox_refdata_line";
			this.mio_checkBox_refdata_line.UseVisualStyleBackColor = true;
			this.mio_checkBox_refdata_line.CheckedChanged += new System.EventHandler(this.checkBox_refdata_line_CheckedChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Name = "label6";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(85, 86, 87);
			this.panel5.Controls.Add(this.mio_checkBox_refdata_point);
			this.panel5.Controls.Add(this.label_refdata_point);
			this.panel5.Controls.Add(this.color_refdata_point);
			this.panel5.Controls.Add(this.trackBar_refdata_point);
			this.panel5.Controls.Add(this.glControl);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// mio_checkBox_refdata_point
			// 
			this.mio_checkBox_refdata_point.DistanceFromSquareToText = 0;
			this.mio_checkBox_refdata_point.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.mio_checkBox_refdata_point, "mio_checkBox_refdata_point");
			this.mio_checkBox_refdata_point.Name = "mio_checkBox_refdata_point";
			this.mio_checkBox_refdata_point.UseVisualStyleBackColor = true;
			this.mio_checkBox_refdata_point.CheckedChanged += new System.EventHandler(this.checkBox_refdata_point_CheckedChanged);
			// 
			// panel9
			// 
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.BackColor = System.Drawing.Color.FromArgb(51, 51, 52);
			this.panel9.Controls.Add(this.dataGridView_Calib);
			this.panel9.Controls.Add(this.label10);
			this.panel9.Name = "panel9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Name = "label10";
			// 
			// pictureBox44
			// 
			this.pictureBox44.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.pictureBox44, "pictureBox44");
			this.pictureBox44.Name = "pictureBox44";
			this.pictureBox44.TabStop = false;
			this.pictureBox44.Click += new System.EventHandler(this.buttonRec_Click);
			this.pictureBox44.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.pictureBox44.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// panel14
			// 
			this.panel14.BackColor = System.Drawing.Color.FromArgb(85, 86, 87);
			this.panel14.Controls.Add(this.label9);
			this.panel14.Controls.Add(this.label40);
			this.panel14.Controls.Add(this.textBox_realtime_calib_shift_z);
			resources.ApplyResources(this.panel14, "panel14");
			this.panel14.Name = "panel14";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Name = "label9";
			// 
			// buttonAdj_R_N10
			// 
			this.buttonAdj_R_N10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_N10, "buttonAdj_R_N10");
			this.buttonAdj_R_N10.Name = "buttonAdj_R_N10";
			this.buttonAdj_R_N10.TabStop = false;
			this.buttonAdj_R_N10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_N10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_N10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_N100
			// 
			this.buttonAdj_R_N100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_N100, "buttonAdj_R_N100");
			this.buttonAdj_R_N100.Name = "buttonAdj_R_N100";
			this.buttonAdj_R_N100.TabStop = false;
			this.buttonAdj_R_N100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_N100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_N100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_N1000
			// 
			this.buttonAdj_R_N1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_N1000, "buttonAdj_R_N1000");
			this.buttonAdj_R_N1000.Name = "buttonAdj_R_N1000";
			this.buttonAdj_R_N1000.TabStop = false;
			this.buttonAdj_R_N1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_N1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_N1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_N10000
			// 
			this.buttonAdj_R_N10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_N10000, "buttonAdj_R_N10000");
			this.buttonAdj_R_N10000.Name = "buttonAdj_R_N10000";
			this.buttonAdj_R_N10000.TabStop = false;
			this.buttonAdj_R_N10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_N10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_N10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_P10
			// 
			this.buttonAdj_R_P10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_P10, "buttonAdj_R_P10");
			this.buttonAdj_R_P10.Name = "buttonAdj_R_P10";
			this.buttonAdj_R_P10.TabStop = false;
			this.buttonAdj_R_P10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_P10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_P10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_P100
			// 
			this.buttonAdj_R_P100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_P100, "buttonAdj_R_P100");
			this.buttonAdj_R_P100.Name = "buttonAdj_R_P100";
			this.buttonAdj_R_P100.TabStop = false;
			this.buttonAdj_R_P100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_P100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_P100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_P1000
			// 
			this.buttonAdj_R_P1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_P1000, "buttonAdj_R_P1000");
			this.buttonAdj_R_P1000.Name = "buttonAdj_R_P1000";
			this.buttonAdj_R_P1000.TabStop = false;
			this.buttonAdj_R_P1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_P1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_P1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_R_P10000
			// 
			this.buttonAdj_R_P10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_R_P10000, "buttonAdj_R_P10000");
			this.buttonAdj_R_P10000.Name = "buttonAdj_R_P10000";
			this.buttonAdj_R_P10000.TabStop = false;
			this.buttonAdj_R_P10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_R_P10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_R_P10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_N10
			// 
			this.buttonAdj_P_N10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_N10, "buttonAdj_P_N10");
			this.buttonAdj_P_N10.Name = "buttonAdj_P_N10";
			this.buttonAdj_P_N10.TabStop = false;
			this.buttonAdj_P_N10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_N10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_N10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_N100
			// 
			this.buttonAdj_P_N100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_N100, "buttonAdj_P_N100");
			this.buttonAdj_P_N100.Name = "buttonAdj_P_N100";
			this.buttonAdj_P_N100.TabStop = false;
			this.buttonAdj_P_N100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_N100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_N100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_N1000
			// 
			this.buttonAdj_P_N1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_N1000, "buttonAdj_P_N1000");
			this.buttonAdj_P_N1000.Name = "buttonAdj_P_N1000";
			this.buttonAdj_P_N1000.TabStop = false;
			this.buttonAdj_P_N1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_N1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_N1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_N10000
			// 
			this.buttonAdj_P_N10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_N10000, "buttonAdj_P_N10000");
			this.buttonAdj_P_N10000.Name = "buttonAdj_P_N10000";
			this.buttonAdj_P_N10000.TabStop = false;
			this.buttonAdj_P_N10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_N10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_N10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_P10
			// 
			this.buttonAdj_P_P10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_P10, "buttonAdj_P_P10");
			this.buttonAdj_P_P10.Name = "buttonAdj_P_P10";
			this.buttonAdj_P_P10.TabStop = false;
			this.buttonAdj_P_P10.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_P10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_P10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_P100
			// 
			this.buttonAdj_P_P100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_P100, "buttonAdj_P_P100");
			this.buttonAdj_P_P100.Name = "buttonAdj_P_P100";
			this.buttonAdj_P_P100.TabStop = false;
			this.buttonAdj_P_P100.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_P100.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_P100.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_P1000
			// 
			this.buttonAdj_P_P1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_P1000, "buttonAdj_P_P1000");
			this.buttonAdj_P_P1000.Name = "buttonAdj_P_P1000";
			this.buttonAdj_P_P1000.TabStop = false;
			this.buttonAdj_P_P1000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_P1000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_P1000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// buttonAdj_P_P10000
			// 
			this.buttonAdj_P_P10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_P_P10000, "buttonAdj_P_P10000");
			this.buttonAdj_P_P10000.Name = "buttonAdj_P_P10000";
			this.buttonAdj_P_P10000.TabStop = false;
			this.buttonAdj_P_P10000.Click += new System.EventHandler(this.adjustByButton);
			this.buttonAdj_P_P10000.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
			this.buttonAdj_P_P10000.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
			// 
			// panel11
			// 
			this.panel11.BackColor = System.Drawing.Color.FromArgb(85, 86, 87);
			this.panel11.Controls.Add(this.panel13);
			this.panel11.Controls.Add(this.panel12);
			this.panel11.Controls.Add(this.buttonAdj_S_N10);
			this.panel11.Controls.Add(this.panel8);
			this.panel11.Controls.Add(this.buttonAdj_S_N100);
			this.panel11.Controls.Add(this.buttonAdj_T_N10);
			this.panel11.Controls.Add(this.buttonAdj_S_N1000);
			this.panel11.Controls.Add(this.panel3);
			this.panel11.Controls.Add(this.buttonAdj_S_N10000);
			this.panel11.Controls.Add(this.buttonAdj_T_N100);
			this.panel11.Controls.Add(this.buttonAdj_S_P10);
			this.panel11.Controls.Add(this.panel1);
			this.panel11.Controls.Add(this.buttonAdj_S_P100);
			this.panel11.Controls.Add(this.buttonAdj_T_N1000);
			this.panel11.Controls.Add(this.buttonAdj_S_P1000);
			this.panel11.Controls.Add(this.buttonAdj_R_N10);
			this.panel11.Controls.Add(this.buttonAdj_S_P10000);
			this.panel11.Controls.Add(this.buttonAdj_T_N10000);
			this.panel11.Controls.Add(this.textBox_realtime_calib_sro);
			this.panel11.Controls.Add(this.buttonAdj_P_N10);
			this.panel11.Controls.Add(this.label1);
			this.panel11.Controls.Add(this.buttonAdj_T_P10);
			this.panel11.Controls.Add(this.buttonAdj_R_N100);
			this.panel11.Controls.Add(this.buttonAdj_T_P100);
			this.panel11.Controls.Add(this.buttonAdj_Y_N10);
			this.panel11.Controls.Add(this.buttonAdj_T_P1000);
			this.panel11.Controls.Add(this.buttonAdj_R_N1000);
			this.panel11.Controls.Add(this.buttonAdj_T_P10000);
			this.panel11.Controls.Add(this.buttonAdj_P_N100);
			this.panel11.Controls.Add(this.textBox_realtime_calib_tva);
			this.panel11.Controls.Add(this.buttonAdj_R_N10000);
			this.panel11.Controls.Add(this.labelTVO);
			this.panel11.Controls.Add(this.buttonAdj_Y_N100);
			this.panel11.Controls.Add(this.buttonAdj_R_P10);
			this.panel11.Controls.Add(this.buttonAdj_P_N1000);
			this.panel11.Controls.Add(this.buttonAdj_R_P100);
			this.panel11.Controls.Add(this.buttonAdj_Y_N1000);
			this.panel11.Controls.Add(this.buttonAdj_R_P1000);
			this.panel11.Controls.Add(this.buttonAdj_P_N10000);
			this.panel11.Controls.Add(this.buttonAdj_R_P10000);
			this.panel11.Controls.Add(this.textBox_realtime_calib_roll);
			this.panel11.Controls.Add(this.buttonAdj_Y_N10000);
			this.panel11.Controls.Add(this.label8);
			this.panel11.Controls.Add(this.buttonAdj_P_P10);
			this.panel11.Controls.Add(this.buttonAdj_Y_P10);
			this.panel11.Controls.Add(this.buttonAdj_P_P100);
			this.panel11.Controls.Add(this.buttonAdj_Y_P100);
			this.panel11.Controls.Add(this.buttonAdj_P_P1000);
			this.panel11.Controls.Add(this.buttonAdj_Y_P1000);
			this.panel11.Controls.Add(this.buttonAdj_P_P10000);
			this.panel11.Controls.Add(this.buttonAdj_Y_P10000);
			this.panel11.Controls.Add(this.label4);
			this.panel11.Controls.Add(this.textBox_realtime_calib_heading);
			this.panel11.Controls.Add(this.textBox_realtime_calib_pitch);
			this.panel11.Controls.Add(this.label3);
			resources.ApplyResources(this.panel11, "panel11");
			this.panel11.Name = "panel11";
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.label2);
			this.panel13.Controls.Add(this.label_ini_T);
			this.panel13.Controls.Add(this.label_ini_R);
			this.panel13.Controls.Add(this.label_ini_P);
			this.panel13.Controls.Add(this.label_ini_H);
			this.panel13.Controls.Add(this.label13);
			this.panel13.Controls.Add(this.label12);
			this.panel13.Controls.Add(this.label11);
			this.panel13.Controls.Add(this.label5);
			resources.ApplyResources(this.panel13, "panel13");
			this.panel13.Name = "panel13";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Name = "label2";
			// 
			// label_ini_T
			// 
			resources.ApplyResources(this.label_ini_T, "label_ini_T");
			this.label_ini_T.ForeColor = System.Drawing.Color.White;
			this.label_ini_T.Name = "label_ini_T";
			// 
			// label_ini_R
			// 
			resources.ApplyResources(this.label_ini_R, "label_ini_R");
			this.label_ini_R.ForeColor = System.Drawing.Color.White;
			this.label_ini_R.Name = "label_ini_R";
			// 
			// label_ini_P
			// 
			resources.ApplyResources(this.label_ini_P, "label_ini_P");
			this.label_ini_P.ForeColor = System.Drawing.Color.White;
			this.label_ini_P.Name = "label_ini_P";
			// 
			// label_ini_H
			// 
			resources.ApplyResources(this.label_ini_H, "label_ini_H");
			this.label_ini_H.ForeColor = System.Drawing.Color.White;
			this.label_ini_H.Name = "label_ini_H";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Name = "label11";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Name = "label5";
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.FromArgb(103, 105, 107);
			resources.ApplyResources(this.panel12, "panel12");
			this.panel12.Name = "panel12";
			// 
			// buttonAdj_S_N10
			// 
			this.buttonAdj_S_N10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_N10, "buttonAdj_S_N10");
			this.buttonAdj_S_N10.Name = "buttonAdj_S_N10";
			this.buttonAdj_S_N10.TabStop = false;
			this.buttonAdj_S_N10.Click += new System.EventHandler(this.adjustByButton);
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.FromArgb(103, 105, 107);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// buttonAdj_S_N100
			// 
			this.buttonAdj_S_N100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_N100, "buttonAdj_S_N100");
			this.buttonAdj_S_N100.Name = "buttonAdj_S_N100";
			this.buttonAdj_S_N100.TabStop = false;
			this.buttonAdj_S_N100.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_N10
			// 
			this.buttonAdj_T_N10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_N10, "buttonAdj_T_N10");
			this.buttonAdj_T_N10.Name = "buttonAdj_T_N10";
			this.buttonAdj_T_N10.TabStop = false;
			this.buttonAdj_T_N10.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_S_N1000
			// 
			this.buttonAdj_S_N1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_N1000, "buttonAdj_S_N1000");
			this.buttonAdj_S_N1000.Name = "buttonAdj_S_N1000";
			this.buttonAdj_S_N1000.TabStop = false;
			this.buttonAdj_S_N1000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(103, 105, 107);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// buttonAdj_S_N10000
			// 
			this.buttonAdj_S_N10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_N10000, "buttonAdj_S_N10000");
			this.buttonAdj_S_N10000.Name = "buttonAdj_S_N10000";
			this.buttonAdj_S_N10000.TabStop = false;
			this.buttonAdj_S_N10000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_N100
			// 
			this.buttonAdj_T_N100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_N100, "buttonAdj_T_N100");
			this.buttonAdj_T_N100.Name = "buttonAdj_T_N100";
			this.buttonAdj_T_N100.TabStop = false;
			this.buttonAdj_T_N100.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_S_P10
			// 
			this.buttonAdj_S_P10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_P10, "buttonAdj_S_P10");
			this.buttonAdj_S_P10.Name = "buttonAdj_S_P10";
			this.buttonAdj_S_P10.TabStop = false;
			this.buttonAdj_S_P10.Click += new System.EventHandler(this.adjustByButton);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(103, 105, 107);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// buttonAdj_S_P100
			// 
			this.buttonAdj_S_P100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_P100, "buttonAdj_S_P100");
			this.buttonAdj_S_P100.Name = "buttonAdj_S_P100";
			this.buttonAdj_S_P100.TabStop = false;
			this.buttonAdj_S_P100.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_N1000
			// 
			this.buttonAdj_T_N1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_N1000, "buttonAdj_T_N1000");
			this.buttonAdj_T_N1000.Name = "buttonAdj_T_N1000";
			this.buttonAdj_T_N1000.TabStop = false;
			this.buttonAdj_T_N1000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_S_P1000
			// 
			this.buttonAdj_S_P1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_P1000, "buttonAdj_S_P1000");
			this.buttonAdj_S_P1000.Name = "buttonAdj_S_P1000";
			this.buttonAdj_S_P1000.TabStop = false;
			this.buttonAdj_S_P1000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_S_P10000
			// 
			this.buttonAdj_S_P10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_S_P10000, "buttonAdj_S_P10000");
			this.buttonAdj_S_P10000.Name = "buttonAdj_S_P10000";
			this.buttonAdj_S_P10000.TabStop = false;
			this.buttonAdj_S_P10000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_N10000
			// 
			this.buttonAdj_T_N10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_N10000, "buttonAdj_T_N10000");
			this.buttonAdj_T_N10000.Name = "buttonAdj_T_N10000";
			this.buttonAdj_T_N10000.TabStop = false;
			this.buttonAdj_T_N10000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// textBox_realtime_calib_sro
			// 
			this.textBox_realtime_calib_sro.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_sro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_sro, "textBox_realtime_calib_sro");
			this.textBox_realtime_calib_sro.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_sro.Name = "textBox_realtime_calib_sro";
			this.textBox_realtime_calib_sro.TextChanged += new System.EventHandler(this.calibParamCanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// buttonAdj_T_P10
			// 
			this.buttonAdj_T_P10.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_P10, "buttonAdj_T_P10");
			this.buttonAdj_T_P10.Name = "buttonAdj_T_P10";
			this.buttonAdj_T_P10.TabStop = false;
			this.buttonAdj_T_P10.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_P100
			// 
			this.buttonAdj_T_P100.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_P100, "buttonAdj_T_P100");
			this.buttonAdj_T_P100.Name = "buttonAdj_T_P100";
			this.buttonAdj_T_P100.TabStop = false;
			this.buttonAdj_T_P100.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_P1000
			// 
			this.buttonAdj_T_P1000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_P1000, "buttonAdj_T_P1000");
			this.buttonAdj_T_P1000.Name = "buttonAdj_T_P1000";
			this.buttonAdj_T_P1000.TabStop = false;
			this.buttonAdj_T_P1000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// buttonAdj_T_P10000
			// 
			this.buttonAdj_T_P10000.BackColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.buttonAdj_T_P10000, "buttonAdj_T_P10000");
			this.buttonAdj_T_P10000.Name = "buttonAdj_T_P10000";
			this.buttonAdj_T_P10000.TabStop = false;
			this.buttonAdj_T_P10000.Click += new System.EventHandler(this.adjustByButton);
			// 
			// textBox_realtime_calib_tva
			// 
			this.textBox_realtime_calib_tva.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.textBox_realtime_calib_tva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBox_realtime_calib_tva, "textBox_realtime_calib_tva");
			this.textBox_realtime_calib_tva.ForeColor = System.Drawing.Color.White;
			this.textBox_realtime_calib_tva.Name = "textBox_realtime_calib_tva";
			this.textBox_realtime_calib_tva.TextChanged += new System.EventHandler(this.calibParamCanged);
			// 
			// labelTVO
			// 
			resources.ApplyResources(this.labelTVO, "labelTVO");
			this.labelTVO.ForeColor = System.Drawing.Color.White;
			this.labelTVO.Name = "labelTVO";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Name = "label7";
			// 
			// panel10
			// 
			this.panel10.BackColor = System.Drawing.Color.FromArgb(103, 105, 107);
			this.panel10.Controls.Add(this.label49);
			this.panel10.Controls.Add(this.label50);
			this.panel10.Controls.Add(this.label46);
			this.panel10.Controls.Add(this.label44);
			this.panel10.Controls.Add(this.label31);
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.Name = "panel10";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(51, 51, 52);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.pictureBox44);
			this.panel2.Controls.Add(this.panel10);
			this.panel2.Controls.Add(this.panel14);
			this.panel2.Controls.Add(this.panel11);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// labelRead
			// 
			this.labelRead.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelRead, "labelRead");
			this.labelRead.ForeColor = System.Drawing.Color.White;
			this.labelRead.Name = "labelRead";
			this.labelRead.Click += new System.EventHandler(this.button_readCalib_Click);
			this.labelRead.MouseEnter += new System.EventHandler(this.labelRead_MouseEnter);
			this.labelRead.MouseLeave += new System.EventHandler(this.labelRead_MouseLeave);
			// 
			// button_readCalib
			// 
			this.button_readCalib.BackColor = System.Drawing.Color.FromArgb(20, 20, 19);
			this.button_readCalib.Controls.Add(this.labelRead);
			this.button_readCalib.Controls.Add(this.pictureBoxRead);
			resources.ApplyResources(this.button_readCalib, "button_readCalib");
			this.button_readCalib.Name = "button_readCalib";
			this.button_readCalib.Click += new System.EventHandler(this.button_readCalib_Click);
			// 
			// labelSave
			// 
			this.labelSave.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelSave, "labelSave");
			this.labelSave.ForeColor = System.Drawing.Color.White;
			this.labelSave.Name = "labelSave";
			this.labelSave.Click += new System.EventHandler(this.button_saveCalib_Click);
			this.labelSave.MouseEnter += new System.EventHandler(this.labelSave_MouseEnter);
			this.labelSave.MouseLeave += new System.EventHandler(this.labelSave_MouseLeave);
			// 
			// button_saveCalib
			// 
			this.button_saveCalib.BackColor = System.Drawing.Color.FromArgb(20, 20, 19);
			this.button_saveCalib.Controls.Add(this.labelSave);
			this.button_saveCalib.Controls.Add(this.pictureBoxSave);
			resources.ApplyResources(this.button_saveCalib, "button_saveCalib");
			this.button_saveCalib.Name = "button_saveCalib";
			this.button_saveCalib.Click += new System.EventHandler(this.button_saveCalib_Click);
			// 
			// labelScreen
			// 
			this.labelScreen.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelScreen, "labelScreen");
			this.labelScreen.ForeColor = System.Drawing.Color.White;
			this.labelScreen.Name = "labelScreen";
			this.labelScreen.Click += new System.EventHandler(this.button1_Click);
			this.labelScreen.MouseEnter += new System.EventHandler(this.labelScreen_MouseEnter);
			this.labelScreen.MouseLeave += new System.EventHandler(this.labelScreen_MouseLeave);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(20, 20, 19);
			this.button1.Controls.Add(this.labelScreen);
			this.button1.Controls.Add(this.pictureBoxScreen);
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// LWCaliviewerParent
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(37, 37, 39);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button_saveCalib);
			this.Controls.Add(this.button_readCalib);
			this.Name = "LWCaliviewerParent";
			this.ShowIcon = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LWCaliviewerParent_FormClosing);
			this.Load += new System.EventHandler(this.OpenTKBasicSampleForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_polygon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_line)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_refdata_point)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Calib)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRead)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxScreen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_N10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_Y_P10)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
			this.panel14.ResumeLayout(false);
			this.panel14.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_N10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_R_P10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_N10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_P_P10000)).EndInit();
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel13.ResumeLayout(false);
			this.panel13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_N10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_S_P10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_N10000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P1000)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonAdj_T_P10000)).EndInit();
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.button_readCalib.ResumeLayout(false);
			this.button_readCalib.PerformLayout();
			this.button_saveCalib.ResumeLayout(false);
			this.button_saveCalib.PerformLayout();
			this.button1.ResumeLayout(false);
			this.button1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
