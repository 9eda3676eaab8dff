/*
 * Hosts a chart that fills the control, with both axes hidden and three fixed line series: a red
 * three-point line, a green circle marker at (0, 1) and a green diamond point at x 3.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BrariRex {
    public class CalteviaFlightTrajectoryView : UserControl {

        public CalteviaFlightTrajectoryView() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            DataPoint dataPoint1 = new DataPoint(0d, 1d);
            DataPoint dataPoint2 = new DataPoint(1d, 1d);
            DataPoint dataPoint3 = new DataPoint(3, 2);
            Series series2 = new Series();
            DataPoint dataPoint4 = new DataPoint(0d, 1d);
            Series series3 = new Series();
            DataPoint dataPoint5 = new DataPoint(3, "2,0");
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            SuspendLayout();
            // 
            // chartArea1
            // 
            chartArea1.AxisX.Enabled = AxisEnabled.False;

            chartArea1.AxisY.Enabled = AxisEnabled.False;

            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            chart1.Dock = DockStyle.Fill;
            chart1.Location = new System.Drawing.Point(0, 0);
            chart1.Name = "chart1";
            series1.BorderWidth = 5;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Green;
            series2.MarkerColor = System.Drawing.Color.Green;
            series2.MarkerSize = 20;
            series2.MarkerStyle = MarkerStyle.Circle;
            series2.Name = "Series2";
            series2.Points.Add(dataPoint4);
            series3.BorderWidth = 4;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Green;
            series3.MarkerColor = System.Drawing.Color.Green;
            series3.MarkerSize = 20;
            series3.Name = "Series3";
            dataPoint5.MarkerImage = "";
            dataPoint5.MarkerSize = 20;
            dataPoint5.MarkerStyle = MarkerStyle.Diamond;
            series3.Points.Add(dataPoint5);
            series3.YValuesPerPoint = 2;
            chart1.Series.Add(series1);
            chart1.Series.Add(series2);
            chart1.Series.Add(series3);
            chart1.Size = new System.Drawing.Size(701, 471);
            chart1.TabIndex = 0;
            chart1.Text = "chart1";
            // 
            // CalteviaFlightTrajectoryView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chart1);
            Name = "CalteviaFlightTrajectoryView";
            Size = new System.Drawing.Size(701, 471);
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            ResumeLayout(false);

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    }
}
