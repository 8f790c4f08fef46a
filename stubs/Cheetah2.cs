// Stand-in for Paramet's Cheetah2 fan library, which can't be had here: only what src/ calls.
using System.Drawing;
using ZedGraph;

namespace Paramet.Cheetah2.Constants
{
	public enum ChartType { KrugerPressure, KrugerPower }
	public enum ScaleType { Linear, Logarithmic }
}

namespace Paramet.Cheetah2
{
	public class ChartOptions
	{
		public Constants.ChartType ChartType;
		public Constants.ScaleType ScaleType;
		public Color ColorSelected;
	}

	public class Fan
	{
		// Catalogue curve at Rpm: flow (m3/h), static pressure (Pa), shaft power (kW).
		public double[] Flow, Pressure, Power;
		public double Rpm;
		public ChartOptions ChartOptions = new ChartOptions();
	}
}

namespace Paramet.Cheetah2.Kruger
{
	public class KrugerFan : Fan { }
}

namespace Paramet.Cheetah2.SolerPalauOEM { }

namespace Paramet.Cheetah2.Tools
{
	public class Charting
	{
		public static void CreateGraph(ZedGraphControl control, Fan fan, ChartOptions options, bool showLegend)
		{
			options = options ?? fan.ChartOptions;
			bool pressure = options.ChartType == Constants.ChartType.KrugerPressure;
			GraphPane pane = control.GraphPane;
			pane.XAxis.Title.Text = "Flow (m3/h)";
			pane.YAxis.Title.Text = pressure ? "Static pressure (Pa)" : "Shaft power (kW)";
			pane.AddCurve("", fan.Flow, pressure ? fan.Pressure : fan.Power, options.ColorSelected, SymbolType.Circle);
			pane.XAxis.Type = pane.YAxis.Type = options.ScaleType == Constants.ScaleType.Logarithmic ? AxisType.Log : AxisType.Linear;
			pane.Legend.IsVisible = showLegend;
			control.AxisChange();
		}
	}
}
