// Stands in for NinjaTrader 8: the Draw methods and drawing tools. There is no chart here,
// so each method hands back the tool it would have drawn.
using System.Windows.Media;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public enum TextPosition { BottomLeft, BottomRight, Center, TopLeft, TopRight }

	public abstract class DrawingTool { }
	public class ArrowUp : DrawingTool { }
	public class ArrowDown : DrawingTool { }
	public class Text : DrawingTool { }
	/// <summary>Text fixed to a corner or the centre of the chart.</summary>
	public class TextFixed : DrawingTool { }
	public class Line : DrawingTool { }
	public class Rectangle : DrawingTool { }
	public class VerticalLine : DrawingTool { }
	/// <summary>The area between two series over a span of bars.</summary>
	public class Region : DrawingTool { }

	/// <summary>
	/// Every call here ignores its tag and other arguments and returns a new tool. NinjaTrader
	/// instead updates an existing drawing that has the same tag, so repeated calls with one tag
	/// leave one drawing there but give separate objects here.
	/// </summary>
	public static class Draw
	{
		public static ArrowUp ArrowUp(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return new ArrowUp(); }
		public static ArrowDown ArrowDown(NinjaScriptBase owner, string tag, bool isAutoScale, int barsAgo, double y, Brush brush) { return new ArrowDown(); }
		public static Text Text(NinjaScriptBase owner, string tag, string text, int barsAgo, double y, Brush textBrush) { return new Text(); }
		public static Text Text(NinjaScriptBase owner, string tag, bool isAutoScale, string text, int barsAgo, double y, int yPixelOffset, Brush textBrush, NinjaTrader.Gui.Tools.SimpleFont font, System.Windows.TextAlignment alignment, Brush outlineBrush, Brush areaBrush, int areaOpacity) { return new Text(); }
		public static TextFixed TextFixed(NinjaScriptBase owner, string tag, string text, TextPosition textPosition, Brush textBrush, NinjaTrader.Gui.Tools.SimpleFont font, Brush outlineBrush, Brush areaBrush, int areaOpacity) { return new TextFixed(); }
		public static Line Line(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, NinjaTrader.Gui.DashStyleHelper dashStyle, int width) { return new Line(); }
		public static VerticalLine VerticalLine(NinjaScriptBase owner, string tag, int barsAgo, Brush brush) { return new VerticalLine(); }
		public static Rectangle Rectangle(NinjaScriptBase owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, Brush areaBrush, int areaOpacity) { return new Rectangle(); }
		public static Region Region(NinjaScriptBase owner, string tag, int startBarsAgo, int endBarsAgo, ISeries<double> series1, ISeries<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity) { return new Region(); }
	}
}
