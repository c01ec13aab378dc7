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
	public class ArrowDown : ChartMarker { }

	public static class Draw
	{
		private static T Marker<T>(string tag, int barsAgo, double y, Brush brush) where T : ChartMarker, new()
		{
			return new T { Tag = tag, BarsAgo = barsAgo, Y = y, AreaBrush = brush };
		}

		public static ArrowUp ArrowUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return Marker<ArrowUp>(tag, barsAgo, y, brush); }
		public static ArrowDown ArrowDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return Marker<ArrowDown>(tag, barsAgo, y, brush); }
	}
}
