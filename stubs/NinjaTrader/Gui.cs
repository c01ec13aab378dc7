// Stands in for NinjaTrader 8: the plot, stroke and property-grid types of NinjaTrader.Gui.
using System;
using System.Windows.Media;

namespace NinjaTrader.Gui
{
	public enum PlotStyle { Bar, Dot, Line }
	public enum DashStyleHelper { Dash, Dot, Solid }

	public class Stroke
	{
		public Stroke(Brush brush) : this(brush, 1) { }
		public Stroke(Brush brush, float width) : this(brush, DashStyleHelper.Solid, width) { }
		public Stroke(Brush brush, DashStyleHelper dashStyleHelper, float width) { Brush = brush; DashStyleHelper = dashStyleHelper; Width = width; }
		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
		public float Width { get; set; }
	}

	public class Plot
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name) { Brush = stroke.Brush; DashStyleHelper = stroke.DashStyleHelper; Width = stroke.Width; PlotStyle = plotStyle; }
		public Brush Brush { get; set; }
		public DashStyleHelper DashStyleHelper { get; set; }
		public float Width { get; set; }
		public PlotStyle PlotStyle { get; set; }
	}

	/// <summary>Names the property-grid editor the platform shows for a setting.</summary>
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorKey) { }
	}
}

namespace NinjaTrader.Gui.Chart
{
	public enum ScaleJustification { Right }
}

namespace NinjaTrader.Gui
{
	/// <summary>Turns brushes to and from the text that settings are saved as.</summary>
	public static class Serialize
	{
		public static string BrushToString(Brush brush) { return brush == null ? null : brush.ToString(); }
		public static Brush StringToBrush(string value) { return string.IsNullOrEmpty(value) ? null : (Brush)new BrushConverter().ConvertFromString(value); }
	}
}
