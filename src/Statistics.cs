using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Exploitation
{
    /// <summary>
    /// Form that draws each data set as a 3D spline series on an 800 by 450 chart.
    /// </summary>
    public class Statistics : Form
    {

        private Chart chart;
        private System.ComponentModel.IContainer components;

		public Statistics(params int[][] dataPoints)
        {
            this.InitializeComponent();
            this.chart = new Chart();
            this.Controls.Add(this.chart);
            ShowChart(dataPoints);
        }

		internal void ShowChart(params int[][] dataPoints)
        {
            // One series per input array; the names must match the lookups that add the points
            // below.
            for (int i = 0; i < dataPoints.Length;i++)
            {
                chart.Series.Add("Series" + i);
                chart.Series["Series" + i].ChartType = SeriesChartType.Spline;
                chart.Series["Series" + i].IsValueShownAsLabel = true;
            }
            chart.ChartAreas.Add("Default");
            List<int[]> cleanedDataPoints = new List<int[]>();
           
            // Transposes the arrays: row i takes element i from each array in turn, and stops at
            // the first null or too-short array. The number of rows follows the first array, and
            // each row's value j goes to the series of array j.
            if (dataPoints != null && dataPoints[0] != null)
           {
               for (var i = 0; i < dataPoints[0].Length; i++)
               {
                   var list = new List<int>();
                   for (var j = 0; j < dataPoints.Length && dataPoints[j] != null && i<dataPoints[j].Length; j++)
                   {
                       list.Add(dataPoints[j][i]);
                   }
                   cleanedDataPoints.Add(list.ToArray());
               }
           }

            foreach (int[] val in cleanedDataPoints)
            {
                for (int j = 0; j < val.Length; j++)
                {
                    chart.Series["Series" + j].Points.AddY(val[j]);
                }
            }


            this.chart.ChartAreas["Default"].AxisX.IsMarginVisible = true;
            this.chart.ChartAreas["Default"].Area3DStyle.Enable3D = true;

            this.chart.Width = 800;
            chart.Height = 450;           
            this.chart.Show();
            this.chart.Update();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Statistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 442);
            this.Name = "Statistics";
            this.Text = "Statistics";
            this.ResumeLayout(false);

        }
    }
}
