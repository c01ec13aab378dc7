// Stands in for NinjaTrader 8: the NinjaScript base types that the platform's assemblies hold.
// Plain stand-in: only what the project's files call; the platform itself drives these objects.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Realtime, Terminated }
	public enum Calculate { OnBarClose }
	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }
	public enum EntryHandling { AllEntries, UniqueEntries }
	public enum OrderFillResolution { Standard, High }
	public enum StartBehavior { WaitUntilFlat, WaitUntilFlatSynchronizeAccount }
	public enum RealtimeErrorHandling { StopCancelClose }
	public enum StopTargetHandling { PerEntryExecution, ByStrategyPosition }
	public enum Priority { Medium, High }
	public enum CalculationMode { Currency, Percent, Pips, Price, Ticks }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
	}

	/// <summary>Values kept per bar of the owner, read by bars ago.</summary>
	public class Series<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly List<T> values = new List<T>();
		private readonly List<bool> isSet = new List<bool>();

		public Series(NinjaScriptBase owner) { this.owner = owner; }

		public T this[int barsAgo]
		{
			get { int i = owner.CurrentBar - barsAgo; return i >= 0 && i < values.Count ? values[i] : default(T); }
			set
			{
				int i = owner.CurrentBar - barsAgo;
				while (values.Count <= i) { values.Add(default(T)); isSet.Add(false); }
				values[i] = value;
				isSet[i] = true;
			}
		}

		/// <summary>True where a value was set on that bar; a plot shows nothing on the others.</summary>
		public bool IsValidDataPoint(int barsAgo) { int i = owner.CurrentBar - barsAgo; return i >= 0 && i < isSet.Count && isSet[i]; }
		/// <summary>Leaves the current bar without a value, so a plot draws nothing there.</summary>
		public void Reset() { int i = owner.CurrentBar; if (i >= 0 && i < values.Count) { values[i] = default(T); isSet[i] = false; } }
	}

	public class PriceSeries : Series<double>
	{
		public PriceSeries(NinjaScriptBase owner) : base(owner) { }
	}

	public class NinjaScriptPropertyAttribute : Attribute { }

	public abstract class NinjaScriptBase
	{
		private ISeries<double> input;

		protected NinjaScriptBase()
		{
			Close = new PriceSeries(this); Open = new PriceSeries(this); High = new PriceSeries(this); Low = new PriceSeries(this);
			Median = new PriceSeries(this); Typical = new PriceSeries(this); Weighted = new PriceSeries(this); Volume = new PriceSeries(this);
			Time = new Series<DateTime>(this);
			Closes = new[] { Close }; Opens = new[] { Open }; Highs = new[] { High }; Lows = new[] { Low }; Times = new[] { Time };
			CurrentBars = new[] { -1 };
			CurrentBar = -1;
		}

		public State State { get; protected set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public bool IsOverlay { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public NinjaTrader.Gui.Chart.ScaleJustification ScaleJustification { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public NinjaScriptBase Parent { get; set; }
		public List<NinjaScriptBase> NinjaScripts { get; } = new List<NinjaScriptBase>();

		public Bars Bars { get; protected set; } = new Bars();
		public double TickSize { get; protected set; } = 0.25;
		/// <summary>The chart's background and the current bar's brush; the platform paints them.</summary>
		public Brush BackBrush { get; set; }
		public Brush BarBrush { get; set; }

		/// <summary>The chart the script runs on; null when it runs without one, as here.</summary>
		public NinjaTrader.Gui.Chart.ChartControl ChartControl { get; protected set; }
		/// <summary>The WPF controls the script places on its chart.</summary>
		public List<System.Windows.UIElement> UserControlCollection { get; } = new List<System.Windows.UIElement>();
		public System.Windows.Threading.Dispatcher Dispatcher { get { return System.Windows.Threading.Dispatcher.CurrentDispatcher; } }

		public int CurrentBar { get; protected set; }
		public int[] CurrentBars { get; protected set; }
		public int BarsInProgress { get; protected set; }

		public PriceSeries Close { get; private set; }
		public PriceSeries Open { get; private set; }
		public PriceSeries High { get; private set; }
		public PriceSeries Low { get; private set; }
		public PriceSeries Median { get; private set; }
		public PriceSeries Typical { get; private set; }
		public PriceSeries Weighted { get; private set; }
		public PriceSeries Volume { get; private set; }
		public Series<DateTime> Time { get; private set; }
		public PriceSeries[] Closes { get; private set; }
		public PriceSeries[] Opens { get; private set; }
		public PriceSeries[] Highs { get; private set; }
		public PriceSeries[] Lows { get; private set; }
		public Series<DateTime>[] Times { get; private set; }

		/// <summary>The series the script is calculated on: the primary price series unless the platform hands it another.</summary>
		public ISeries<double> Input { get { return input ?? Close; } }
		public void SetInput(ISeries<double> series) { input = series; }
		public bool EqualsInput(ISeries<double> series) { return ReferenceEquals(Input, series); }

		public Plot[] Plots { get; private set; } = new Plot[0];
		public Series<double>[] Values { get; private set; } = new Series<double>[0];
		public Series<double> Value { get { return Values.Length > 0 ? Values[0] : null; } }
		/// <summary>Per-bar brushes of each plot; a null entry leaves the plot's own brush.</summary>
		public Series<Brush>[] PlotBrushes { get; private set; } = new Series<Brush>[0];

		public void AddPlot(Brush brush, string name) { AddPlot(new Stroke(brush), PlotStyle.Line, name); }
		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots = Append(Plots, new Plot(stroke, plotStyle, name));
			Values = Append(Values, new Series<double>(this));
			PlotBrushes = Append(PlotBrushes, new Series<Brush>(this));
		}
		/// <summary>A horizontal line the platform draws across the indicator's panel.</summary>
		public void AddLine(Stroke stroke, double value, string name) { }

		/// <summary>Raises an alert in the platform's Alerts window; there is none here.</summary>
		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Brush backBrush, Brush foreBrush) { }
		/// <summary>A time of day as the integer HHmmss.</summary>
		public int ToTime(DateTime time) { return time.Hour * 10000 + time.Minute * 100 + time.Second; }
		/// <summary>Removes a drawing by its tag; the stand-in draws nothing.</summary>
		public void RemoveDrawObject(string tag) { }

		protected virtual void OnStateChange() { }
		protected virtual void OnBarUpdate() { }

		/// <summary>The platform checks the vendor's licence here. This stand-in has no licence server: it always refuses.</summary>
		public void VendorLicense(string vendor, string product, string url, string email)
		{
			throw new InvalidOperationException("No licence for " + product + " from " + vendor + ".");
		}

		public bool CrossAbove(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo + 1 <= CurrentBar; barsAgo++)
				if (series1[barsAgo] > series2[barsAgo] && series1[barsAgo + 1] <= series2[barsAgo + 1])
					return true;
			return false;
		}

		public bool CrossBelow(ISeries<double> series1, ISeries<double> series2, int lookBackPeriod)
		{
			for (int barsAgo = 0; barsAgo < lookBackPeriod && barsAgo + 1 <= CurrentBar; barsAgo++)
				if (series1[barsAgo] < series2[barsAgo] && series1[barsAgo + 1] >= series2[barsAgo + 1])
					return true;
			return false;
		}

		/// <summary>Adds a bar series that the platform loads and drives beside the primary one; it appends its price series here.</summary>
		public void AddDataSeries(BarsPeriodType barsPeriodType, int value)
		{
			Opens = Append(Opens, new PriceSeries(this)); Highs = Append(Highs, new PriceSeries(this));
			Lows = Append(Lows, new PriceSeries(this)); Closes = Append(Closes, new PriceSeries(this));
			CurrentBars = Append(CurrentBars, -1);
		}

		protected static T[] Append<T>(T[] array, T item)
		{
			T[] grown = new T[array == null ? 1 : array.Length + 1];
			if (array != null)
				array.CopyTo(grown, 0);
			grown[grown.Length - 1] = item;
			return grown;
		}
	}

	public abstract class IndicatorBase : NinjaScriptBase, ISeries<double>
	{
		public bool IsDataSeriesRequired { get; set; }

		public double this[int barsAgo] { get { return Value[barsAgo]; } }

		/// <summary>Records a new indicator in the caller's cache and hands it back.</summary>
		protected T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : IndicatorBase
		{
			indicator.SetInput(input);
			indicator.Parent = this;
			cache = Append(cache, indicator);
			return indicator;
		}
	}

	public abstract class StrategyBase : NinjaScriptBase
	{
		public int EntriesPerDirection { get; set; }
		public EntryHandling EntryHandling { get; set; }
		public bool IsExitOnSessionCloseStrategy { get; set; }
		public int ExitOnSessionCloseSeconds { get; set; }
		public bool IsFillLimitOnTouch { get; set; }
		public OrderFillResolution OrderFillResolution { get; set; }
		public int Slippage { get; set; }
		public StartBehavior StartBehavior { get; set; }
		public TimeInForce TimeInForce { get; set; }
		public bool TraceOrders { get; set; }
		public RealtimeErrorHandling RealtimeErrorHandling { get; set; }
		public StopTargetHandling StopTargetHandling { get; set; }
		public int BarsRequiredToTrade { get; set; }
		public bool IsInstantiatedOnEachOptimizationIteration { get; set; }
		public int DefaultQuantity { get; set; } = 1;
		public Position Position { get; } = new Position();
		public Brush BackBrushAll { get; set; }
		public SystemPerformance SystemPerformance { get; } = new SystemPerformance();

		// The platform calls these on account, order, fill and market-data events.
		protected virtual void OnAccountItemUpdate(Account account, AccountItem accountItem, double value) { }
		protected virtual void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice, OrderState orderState, DateTime time, ErrorCode error, string nativeError) { }
		protected virtual void OnExecutionUpdate(Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time) { }
		protected virtual void OnMarketData(MarketDataEventArgs marketDataUpdate) { }

		/// <summary>Adds an indicator to the strategy's chart. There is no chart here.</summary>
		public void AddChartIndicator(IndicatorBase indicator) { }

		// The platform routes these to the broker; the stand-in trades nothing and hands back no order.
		public Order EnterLong(int quantity, string signalName) { return null; }
		public Order EnterShort(int quantity, string signalName) { return null; }
		public Order ExitLong(int quantity, string signalName, string fromEntrySignal) { return null; }
		public Order ExitShort(int quantity, string signalName, string fromEntrySignal) { return null; }
		public Order ExitLong(string signalName, string fromEntrySignal) { return null; }
		public Order ExitShort(string signalName, string fromEntrySignal) { return null; }
		public Order ExitLongLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName, string fromEntrySignal) { return null; }
		public Order ExitShortLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName, string fromEntrySignal) { return null; }
		public Order ExitLongStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal) { return null; }
		public Order ExitShortStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal) { return null; }
		public Order EnterLongLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName) { return null; }
		public Order EnterShortLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName) { return null; }
		public void CancelOrder(Order order) { }
		public Order GetRealtimeOrder(Order historicalOrder) { return historicalOrder; }

		// Stops and targets the platform attaches to the entries of a signal name.
		public void SetStopLoss(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop) { }
		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value) { }
		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value, bool isMarketIfTouched) { }
		public void SetTrailStop(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop) { }
		public void SetParabolicStop(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop, double acceleration, double accelerationMax, double accelerationStep) { }

		/// <summary>Stops the strategy; the platform then disables it.</summary>
		public void CloseStrategy(string reason) { }
	}
}

namespace NinjaTrader.NinjaScript
{
	/// <summary>The base of the market analyzer's columns.</summary>
	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase
	{
		public bool IsDataSeriesRequired { get; set; }
	}
}

namespace NinjaTrader.Gui.NinjaScript
{
	public abstract class IndicatorRenderBase : NinjaTrader.NinjaScript.IndicatorBase { }
	public abstract class StrategyRenderBase : NinjaTrader.NinjaScript.StrategyBase { }
}

namespace NinjaTrader.Core
{
	public static class Globals
	{
		/// <summary>The platform's install folder, which holds its sounds; the stand-in has none.</summary>
		public static string InstallDir { get { return string.Empty; } }
	}
}
