/*
 * Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build throws
 * NotImplementedException as soon as a chart area or series is added. It holds only what the two
 * statistics windows use: a Chart control with its areas and series, and series of points drawn
 * as simple pie slices with their labels.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting {
	public enum SeriesChartType {
		Pie
	}

	public class ChartArea {
		public string Name = string.Empty;
	}

	public class DataPoint {
		public double YValue;
		public string Label = string.Empty;
	}

	public class DataPointCollection : Collection<DataPoint> {
		public void AddY(double yValue, string label) {
			Add(new DataPoint { YValue = yValue, Label = label });
		}
	}

	public class Series {
		public string Name = string.Empty;
		public SeriesChartType ChartType = SeriesChartType.Pie;
		public readonly DataPointCollection Points = new DataPointCollection();
	}

	public class Chart : Control {
		public readonly Collection<ChartArea> ChartAreas = new Collection<ChartArea>();
		public readonly Collection<Series> Series = new Collection<Series>();
		private static readonly Brush[] sliceBrushes = { Brushes.ForestGreen, Brushes.IndianRed, Brushes.SteelBlue, Brushes.Goldenrod };

		public Chart() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.Clear(BackColor);
			foreach (Series series in Series) {
				double total = 0;
				foreach (DataPoint point in series.Points) {
					total += point.YValue;
				}
				if (!(total > 0)) {
					continue;
				}
				int side = Math.Max(1, Math.Min(ClientSize.Width, ClientSize.Height) - 30);
				Rectangle pie = new Rectangle((ClientSize.Width - side) / 2, 5, side, side);
				float start = -90f;
				for (int index = 0; index < series.Points.Count; index++) {
					float sweep = (float)(series.Points[index].YValue * 360d / total);
					e.Graphics.FillPie(sliceBrushes[index % sliceBrushes.Length], pie, start, sweep);
					start += sweep;
				}
				for (int index = 0; index < series.Points.Count; index++) {
					e.Graphics.FillRectangle(sliceBrushes[index % sliceBrushes.Length], 2, pie.Bottom + 3 + index * 12, 8, 8);
					e.Graphics.DrawString(series.Points[index].Label, Font, Brushes.Black, 12, pie.Bottom + index * 12);
				}
			}
		}
	}
}
