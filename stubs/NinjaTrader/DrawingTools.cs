// Stands in for NinjaTrader 8: the Draw methods and drawing tools. There is no chart here,
// so each method hands back the tool it would have drawn.
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public abstract class DrawingTool
	{
		public string Tag { get; set; }
	}

	public abstract class ChartMarker : DrawingTool
	{
		public int BarsAgo { get; set; }
		public double Y { get; set; }
		public Brush AreaBrush { get; set; }
	}

	public class ArrowUp : ChartMarker { }
	public class Text : ChartMarker
	{
		public string DisplayText { get; set; }
		public NinjaTrader.Gui.Tools.SimpleFont Font { get; set; }
	}

	/// <summary>A line or rectangle between two anchors, by bars ago and price.</summary>
	public abstract class TwoAnchor : DrawingTool
	{
		public int StartBarsAgo { get; set; }
		public double StartY { get; set; }
		public int EndBarsAgo { get; set; }
		public double EndY { get; set; }
		public Brush Brush { get; set; }
	}

	public class Line : TwoAnchor
	{
		public NinjaTrader.Gui.DashStyleHelper DashStyleHelper { get; set; }
		public int Width { get; set; }
	}

	public class Rectangle : TwoAnchor
	{
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}

	/// <summary>The area between two series over a span of bars.</summary>
	public class Region : DrawingTool
	{
		public int StartBarsAgo { get; set; }
		public int EndBarsAgo { get; set; }
		public ISeries<double> Series1 { get; set; }
		public ISeries<double> Series2 { get; set; }
		public Brush OutlineBrush { get; set; }
		public Brush AreaBrush { get; set; }
		public int AreaOpacity { get; set; }
	}
	public class ArrowDown : ChartMarker { }

	public static class Draw
	{
		private static T Marker<T>(string tag, int barsAgo, double y, Brush brush) where T : ChartMarker, new()
		{
			return new T { Tag = tag, BarsAgo = barsAgo, Y = y, AreaBrush = brush };
		}

		public static ArrowUp ArrowUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return Marker<ArrowUp>(tag, barsAgo, y, brush); }
		public static Text Text(NinjaScriptBase owner, string tag, string text, int barsAgo, double y, Brush textBrush)
		{
			return new Text { Tag = tag, DisplayText = text, BarsAgo = barsAgo, Y = y, AreaBrush = textBrush };
		}

		public static Line Line(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, NinjaTrader.Gui.DashStyleHelper dashStyle, int width)
		{
			return new Line { Tag = tag, StartBarsAgo = startBarsAgo, StartY = startY, EndBarsAgo = endBarsAgo, EndY = endY, Brush = brush, DashStyleHelper = dashStyle, Width = width };
		}

		public static Rectangle Rectangle(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, Brush areaBrush, int areaOpacity)
		{
			return new Rectangle { Tag = tag, StartBarsAgo = startBarsAgo, StartY = startY, EndBarsAgo = endBarsAgo, EndY = endY, Brush = brush, AreaBrush = areaBrush, AreaOpacity = areaOpacity };
		}

		public static Region Region(NinjaScriptBase owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return new Region { Tag = tag, StartBarsAgo = startBarsAgo, EndBarsAgo = endBarsAgo, Series1 = series1, Series2 = series2, OutlineBrush = outlineBrush, AreaBrush = areaBrush, AreaOpacity = areaOpacity };
		}

		public static ArrowDown ArrowDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return Marker<ArrowDown>(tag, barsAgo, y, brush); }

		public static Text Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, NinjaTrader.Gui.Tools.SimpleFont font, System.Windows.TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity)
		{
			return new Text { Tag = tag, DisplayText = text, BarsAgo = barsAgo, Y = y, AreaBrush = textBrush, Font = font };
		}
	}
}
