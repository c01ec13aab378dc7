// Stands in for NinjaTrader 8: the chart window, chart control and the WPF tools of NinjaTrader.Gui.
using System.Windows;
using System.Windows.Controls;

namespace NinjaTrader.Gui.Tools
{
	public class SimpleFont
	{
		public SimpleFont(string family, double size) { }
	}

	/// <summary>The platform's quantity spinner.</summary>
	public class QuantityUpDown : Control
	{
		public int Value { get; set; }
		public event RoutedEventHandler ValueChanged;
	}
}

namespace NinjaTrader.Gui.Chart
{
	/// <summary>The platform's chart window.</summary>
	public class Chart : Window
	{
		/// <summary>The window's toolbar items.</summary>
		public System.Collections.Generic.List<object> MainMenu { get; } = new System.Collections.Generic.List<object>();
	}

	/// <summary>The chart window's commands.</summary>
	public static class ChartCommands
	{
		public static readonly System.Windows.Input.RoutedCommand Strategies = new System.Windows.Input.RoutedCommand();
	}

	/// <summary>The chart panel a script draws on.</summary>
	public class ChartControl : ContentControl
	{
		public ChartControlProperties Properties { get; } = new ChartControlProperties();
	}

	public class ChartControlProperties
	{
		/// <summary>Space to the right of the last bar, in pixels.</summary>
		public int BarMarginRight { get; set; }
	}
}

namespace NinjaTrader.Gui.SuperDom
{
	public abstract class SuperDomColumn { }
}

namespace NinjaTrader.Core.FloatingPoint
{
	// The scripts' usings name these namespaces; nothing in them is called.
	public static class Extensions { }
}

namespace NinjaTrader.Diagnostics
{
	public static class Trace { }
}
