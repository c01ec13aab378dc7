// Stands in for NinjaTrader 8's own studies that only the market-analyzer column hands out.
// Nothing in the project reads their values, so each is plain: its parameters as properties,
// which the factory sets, and no computation.
using NinjaTrader.Data;

namespace NinjaTrader.NinjaScript.Indicators
{
	// Their parameter enums; the column names no member of them.
	public enum HLCCalculationModeWoodie { }
	/// <summary>
	/// These parameter enums declare no members, unlike NinjaTrader's own, which define named
	/// values. A property of one of these types here can only hold its default 0 or a value cast
	/// from a number.
	/// </summary>
	public enum CumulativeDeltaType { }
	public enum CumulativeDeltaPeriod { }
	public enum BaseVolumeRange { }
	public enum OpacityDistribution { }
	public enum VWAPResolution { }
	public enum VWAPStandardDeviations { }
	public enum TradeDetectorBaseLargeVolumeOn { }
	public enum TradeDetectorSizeBase { }

	public class WoodiesCCI : Indicator
	{
		public int ChopIndicatorWidth { get; set; }
		public int NeutralBars { get; set; }
		public int Period { get; set; }
		public int PeriodEma { get; set; }
		public int PeriodLinReg { get; set; }
		public int PeriodTurbo { get; set; }
		public int SideWinderLimit0 { get; set; }
		public int SideWinderLimit1 { get; set; }
		public int SideWinderWidth { get; set; }
	}

	public class WoodiesPivots : Indicator
	{
		public HLCCalculationModeWoodie PriorDayHlc { get; set; }
		public int Width { get; set; }
	}

	public class WisemanAlligator : Indicator
	{
		public int JawPeriod { get; set; }
		public int TeethPeriod { get; set; }
		public int LipsPeriod { get; set; }
		public int JawOffset { get; set; }
		public int TeethOffset { get; set; }
		public int LipsOffset { get; set; }
	}

	public class WisemanAwesomeOscillator : Indicator { }

	public class WisemanFractal : Indicator
	{
		public int Strength { get; set; }
		public int TriangleOffset { get; set; }
	}

	public class OrderFlowCumulativeDelta : Indicator
	{
		public CumulativeDeltaType DeltaType { get; set; }
		public CumulativeDeltaPeriod Period { get; set; }
		public int SizeFilter { get; set; }
	}

	public class OrderFlowMarketDepthMap : Indicator
	{
		public BaseVolumeRange BaseRange { get; set; }
		public int MaxRange { get; set; }
		public int MinRange { get; set; }
		public OpacityDistribution OpacityDistribution { get; set; }
		public int DepthMargin { get; set; }
		public bool ExtendLastKnown { get; set; }
		public bool ShowBidAskLine { get; set; }
	}

	public class OrderFlowVWAP : Indicator
	{
		public VWAPResolution Resolution { get; set; }
		public TradingHours TradingHoursInstance { get; set; }
		public VWAPStandardDeviations NumStandardDeviations { get; set; }
		public double SD1Multiplier { get; set; }
		public double SD2Multiplier { get; set; }
		public double SD3Multiplier { get; set; }
	}

	public class OrderFlowTradeDetector : Indicator
	{
		public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn { get; set; }
		public int MinimumVolumeForMarker { get; set; }
		public int MaximumMarkerSize { get; set; }
		public TradeDetectorSizeBase BaseMarkerSizeOn { get; set; }
		public bool HoverValues { get; set; }
	}

	public class Swing : Indicator
	{
		public int Strength { get; set; }
	}

	public class CMO : Indicator
	{
		public int Period { get; set; }
	}

	public class SUM : Indicator
	{
		public int Period { get; set; }
	}
}
