/*
 * Provides the shared base for indicators: three helpers that style, label and re-tint plots
 * through the Plots and Values collections, and a factory pair per indicator type backed by one
 * private array per type. The parameter-only overload forwards to the input overload with the
 * script's Input. The input overload scans that type's array in order and returns the first
 * instance whose every parameter equals the argument and whose EqualsInput accepts the series. On
 * a miss it builds an instance with an object initializer and passes it, the input and the array
 * by ref to CacheIndicator. While an array is null the scan is skipped and the call goes straight
 * to CacheIndicator.
 */
#region Using declarations
using System.Windows;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The base every indicator derives from: the plot helpers they share, and the indicator factories. Each
	/// indicator has two overloads: one on this script's Input, the other on a given series. The
	/// second hands back the cached instance whose parameters and input are equal, so identical
	/// calls share one instance; otherwise it creates one, sets its parameters and caches it.
	/// </summary>
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// One array per indicator type, each used by that type's factory below. It is scanned in
		/// order on every call with an input and handed to CacheIndicator by ref on a miss, so the
		/// time a lookup takes grows with the number of distinct parameter-and-input sets requested
		/// for that type.
		/// </summary>
		private WoodiesCCI[] cacheWoodiesCCI;
		private WoodiesPivots[] cacheWoodiesPivots;
		private WisemanAlligator[] cacheWisemanAlligator;
		private WisemanAwesomeOscillator[] cacheWisemanAwesomeOscillator;
		private WisemanFractal[] cacheWisemanFractal;
		private OrderFlowCumulativeDelta[] cacheOrderFlowCumulativeDelta;
		private OrderFlowMarketDepthMap[] cacheOrderFlowMarketDepthMap;
		private OrderFlowVWAP[] cacheOrderFlowVWAP;
		private OrderFlowTradeDetector[] cacheOrderFlowTradeDetector;
		private TWSTHACO[] cacheTWSTHACO;
		private QUARANO123DonchianChannel[] cacheQUARANO123DonchianChannel;
		private QUARANOFibsFromPriorDay[] cacheQUARANOFibsFromPriorDay;
		private QUARANOFibsFromCurrentDay[] cacheQUARANOFibsFromCurrentDay;
		private QUARANO_HighLow_AreaSuperTrend[] cacheQUARANO_HighLow_AreaSuperTrend;
		private QUARANOStochastic[] cacheQUARANOStochastic;
		private QUARANOOpeningRange[] cacheQUARANOOpeningRange;
		private TWSTsuperTrend[] cacheTWSTsuperTrend;
		private TWSTfilterLine[] cacheTWSTfilterLine;
		private TWSTtrendLiner[] cacheTWSTtrendLiner;
		private QuaranoEMA[] cacheQuaranoEMA;
		private TWSTmarketProfile[] cacheTWSTmarketProfile;
		private EMASlopeColor[] cacheEMASlopeColor;
		private MAX[] cacheMAX;
		private MIN[] cacheMIN;
		private TEMA[] cacheTEMA;
		private Stochastics[] cacheStochastics;
		/// <summary>
		/// EMA and EMASlopeColor keep separate arrays. EMA(14) and an EMASlopeColor of period 14
		/// never share an instance, even though EMASlopeColor derives from EMA.
		/// </summary>
		private EMA[] cacheEMA;
		private SMA[] cacheSMA;
		private TMA[] cacheTMA;
		private WMA[] cacheWMA;
		private VWMA[] cacheVWMA;
		private HMA[] cacheHMA;
		private VMA[] cacheVMA;
		private ATR[] cacheATR;
		private Swing[] cacheSwing;
		private CMO[] cacheCMO;
		private SUM[] cacheSUM;

		/// <summary>Styles a plot from its settings; one switched off turns transparent, so callers still read its values.</summary>
		protected void SetPlot(int index, bool show, Brush brush, DashStyleHelper dashStyle, int width)
		{
			// Dash style and width are set whether or not the plot is shown, so only the brush
			// differs between the two states.
			Plots[index].Brush				= show ? brush : Brushes.Transparent;
			Plots[index].DashStyleHelper	= dashStyle;
			Plots[index].Width				= width;
		}

		/// <summary>
		/// Names a plot's line on the current bar, shift bars to its right (a negative bars ago), in
		/// the plot's own brush, so a line made transparent keeps an invisible label.
		/// </summary>
		protected void LabelPlot(string tag, string text, int plot, int shift, SimpleFont font)
		{
			// Bars ago is -shift, so a shift of 3 places the text three bars right of the current
			// bar, at the plot's current value. Auto-scale is off, so the label does not stretch
			// the price axis. Outline and area are transparent with area opacity 0, leaving only
			// the text. Reusing the same tag on a later bar moves the one label instead of adding
			// another.
			Draw.Text(this, tag, false, text, -shift, Values[plot][0], 0, Plots[plot].Brush, font, TextAlignment.Left, Brushes.Transparent, Brushes.Transparent, 0);
		}

		/// <summary>A plot's brush at the given opacity. Plot brushes are usually frozen, so it is a clone, frozen in turn.</summary>
		protected Brush PlotBrushWithOpacity(int plot, double opacity)
		{
			// Clone gives an unfrozen copy that can take a new opacity, and the plot's own brush
			// is left unchanged.
			Brush brush = Plots[plot].Brush.Clone();
			// Opacity runs from 0 (clear) to 1 (opaque), so 0.3 draws the plot colour at 30
			// percent.
			brush.Opacity = opacity;
			// Freezing makes the copy read-only and usable from threads other than the one that
			// created it.
			brush.Freeze();
			return brush;
		}

		/// <summary>
		/// Uses the script's own Input, so two calls with the same nine values on one script
		/// resolve to one shared instance.
		/// </summary>
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// All nine values and the input must match. With everything else equal, periods 14 and
			// 20 give two separate entries.
			if (cacheWoodiesCCI != null)
				foreach (WoodiesCCI cached in cacheWoodiesCCI)
					if (cached.ChopIndicatorWidth == chopIndicatorWidth && cached.NeutralBars == neutralBars && cached.Period == period && cached.PeriodEma == periodEma && cached.PeriodLinReg == periodLinReg && cached.PeriodTurbo == periodTurbo && cached.SideWinderLimit0 == sideWinderLimit0 && cached.SideWinderLimit1 == sideWinderLimit1 && cached.SideWinderWidth == sideWinderWidth && cached.EqualsInput(input))
						return cached;
			// The initializer sets all nine values before CacheIndicator sees the instance. The
			// array goes by ref so CacheIndicator can set the field itself.
			return CacheIndicator(new WoodiesCCI { ChopIndicatorWidth = chopIndicatorWidth, NeutralBars = neutralBars, Period = period, PeriodEma = periodEma, PeriodLinReg = periodLinReg, PeriodTurbo = periodTurbo, SideWinderLimit0 = sideWinderLimit0, SideWinderLimit1 = sideWinderLimit1, SideWinderWidth = sideWinderWidth }, input, ref cacheWoodiesCCI);
		}

		public WoodiesPivots WoodiesPivots(HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return WoodiesPivots(Input, priorDayHlc, width);
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// PriorDayHlc is an enum and compares by value. Together with Width it forms the whole
			// key beside the input.
			if (cacheWoodiesPivots != null)
				foreach (WoodiesPivots cached in cacheWoodiesPivots)
					if (cached.PriorDayHlc == priorDayHlc && cached.Width == width && cached.EqualsInput(input))
						return cached;
			// On a miss the new instance carries both values, so later calls with the same pair
			// match it.
			return CacheIndicator(new WoodiesPivots { PriorDayHlc = priorDayHlc, Width = width }, input, ref cacheWoodiesPivots);
		}

		public WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// Offsets are part of the key. An Alligator with the same three periods but a
			// different shift is a separate instance.
			if (cacheWisemanAlligator != null)
				foreach (WisemanAlligator cached in cacheWisemanAlligator)
					if (cached.JawPeriod == jawPeriod && cached.TeethPeriod == teethPeriod && cached.LipsPeriod == lipsPeriod && cached.JawOffset == jawOffset && cached.TeethOffset == teethOffset && cached.LipsOffset == lipsOffset && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new WisemanAlligator { JawPeriod = jawPeriod, TeethPeriod = teethPeriod, LipsPeriod = lipsPeriod, JawOffset = jawOffset, TeethOffset = teethOffset, LipsOffset = lipsOffset }, input, ref cacheWisemanAlligator);
		}

		/// <summary>
		/// This indicator takes no parameters, so only the input can tell its cached instances
		/// apart.
		/// </summary>
		public WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return WisemanAwesomeOscillator(Input);
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			if (cacheWisemanAwesomeOscillator != null)
				foreach (WisemanAwesomeOscillator cached in cacheWisemanAwesomeOscillator)
					if (cached.EqualsInput(input))
						return cached;
			// No initializer is needed, since there is nothing to set before caching.
			return CacheIndicator(new WisemanAwesomeOscillator(), input, ref cacheWisemanAwesomeOscillator);
		}

		public WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return WisemanFractal(Input, strength, triangleOffset);
		}

		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			// Strength and TriangleOffset form the key, so strength 2 and strength 3 on the same
			// input are two instances.
			if (cacheWisemanFractal != null)
				foreach (WisemanFractal cached in cacheWisemanFractal)
					if (cached.Strength == strength && cached.TriangleOffset == triangleOffset && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new WisemanFractal { Strength = strength, TriangleOffset = triangleOffset }, input, ref cacheWisemanFractal);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			// The two enums compare by value and SizeFilter compares exactly. A SizeFilter of 0
			// and one of 1 build separate instances even when the delta type and period are the
			// same.
			if (cacheOrderFlowCumulativeDelta != null)
				foreach (OrderFlowCumulativeDelta cached in cacheOrderFlowCumulativeDelta)
					if (cached.DeltaType == deltaType && cached.Period == period && cached.SizeFilter == sizeFilter && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new OrderFlowCumulativeDelta { DeltaType = deltaType, Period = period, SizeFilter = sizeFilter }, input, ref cacheOrderFlowCumulativeDelta);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// The two bools are part of the key, so toggling ExtendLastKnown or ShowBidAskLine
			// yields another instance rather than changing the cached one.
			if (cacheOrderFlowMarketDepthMap != null)
				foreach (OrderFlowMarketDepthMap cached in cacheOrderFlowMarketDepthMap)
					if (cached.BaseRange == baseRange && cached.MaxRange == maxRange && cached.MinRange == minRange && cached.OpacityDistribution == opacityDistribution && cached.DepthMargin == depthMargin && cached.ExtendLastKnown == extendLastKnown && cached.ShowBidAskLine == showBidAskLine && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new OrderFlowMarketDepthMap { BaseRange = baseRange, MaxRange = maxRange, MinRange = minRange, OpacityDistribution = opacityDistribution, DepthMargin = depthMargin, ExtendLastKnown = extendLastKnown, ShowBidAskLine = showBidAskLine }, input, ref cacheOrderFlowMarketDepthMap);
		}

		public OrderFlowVWAP OrderFlowVWAP(VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// The three multipliers match only as exactly equal doubles. 2 and 2.0 match, but a
			// value that was rounded differently does not.
			if (cacheOrderFlowVWAP != null)
				foreach (OrderFlowVWAP cached in cacheOrderFlowVWAP)
					if (cached.Resolution == resolution && cached.TradingHoursInstance == tradingHoursInstance && cached.NumStandardDeviations == numStandardDeviations && cached.SD1Multiplier == sD1Multiplier && cached.SD2Multiplier == sD2Multiplier && cached.SD3Multiplier == sD3Multiplier && cached.EqualsInput(input))
						return cached;
			// On a miss all six settings go into the new instance before it reaches
			// CacheIndicator.
			return CacheIndicator(new OrderFlowVWAP { Resolution = resolution, TradingHoursInstance = tradingHoursInstance, NumStandardDeviations = numStandardDeviations, SD1Multiplier = sD1Multiplier, SD2Multiplier = sD2Multiplier, SD3Multiplier = sD3Multiplier }, input, ref cacheOrderFlowVWAP);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// The bool HoverValues still counts in the key, so the same marker settings with hover
			// on and with hover off give two instances.
			if (cacheOrderFlowTradeDetector != null)
				foreach (OrderFlowTradeDetector cached in cacheOrderFlowTradeDetector)
					if (cached.BaseLargeVolumeOn == baseLargeVolumeOn && cached.MinimumVolumeForMarker == minimumVolumeForMarker && cached.MaximumMarkerSize == maximumMarkerSize && cached.BaseMarkerSizeOn == baseMarkerSizeOn && cached.HoverValues == hoverValues && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new OrderFlowTradeDetector { BaseLargeVolumeOn = baseLargeVolumeOn, MinimumVolumeForMarker = minimumVolumeForMarker, MaximumMarkerSize = maximumMarkerSize, BaseMarkerSizeOn = baseMarkerSizeOn, HoverValues = hoverValues }, input, ref cacheOrderFlowTradeDetector);
		}

		public TWSTHACO TWSTHACO(int avg, int avgDn, int backgroundOpacity)
		{
			return TWSTHACO(Input, avg, avgDn, backgroundOpacity);
		}

		public TWSTHACO TWSTHACO(ISeries<double> input, int avg, int avgDn, int backgroundOpacity)
		{
			// Three ints, including BackgroundOpacity, make up the key. Opacity 20 and opacity 40
			// on the same input are separate instances.
			if (cacheTWSTHACO != null)
				foreach (TWSTHACO cached in cacheTWSTHACO)
					if (cached.Avg == avg && cached.AvgDn == avgDn && cached.BackgroundOpacity == backgroundOpacity && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTHACO { Avg = avg, AvgDn = avgDn, BackgroundOpacity = backgroundOpacity }, input, ref cacheTWSTHACO);
		}

		public QUARANO123DonchianChannel QUARANO123DonchianChannel(mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return QUARANO123DonchianChannel(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public QUARANO123DonchianChannel QUARANO123DonchianChannel(ISeries<double> input, mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			// The input selector and the trend mode are enums compared by value. The two
			// multipliers compare as exact doubles.
			if (cacheQUARANO123DonchianChannel != null)
				foreach (QUARANO123DonchianChannel cached in cacheQUARANO123DonchianChannel)
					if (cached.SelectedInput == selectedInput && cached.Period == period && cached.TrendMode == trendMode && cached.MultiplierFast == multiplierFast && cached.MultiplierSlow == multiplierSlow && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANO123DonchianChannel { SelectedInput = selectedInput, Period = period, TrendMode = trendMode, MultiplierFast = multiplierFast, MultiplierSlow = multiplierSlow }, input, ref cacheQUARANO123DonchianChannel);
		}

		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return QUARANOFibsFromPriorDay(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(ISeries<double> input, QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			// The && chain stops at the first mismatch and puts EqualsInput last. The input check
			// therefore runs only for entries whose twelve values all match.
			if (cacheQUARANOFibsFromPriorDay != null)
				foreach (QUARANOFibsFromPriorDay cached in cacheQUARANOFibsFromPriorDay)
					if (cached.SessionType == sessionType && cached.CalcMode == calcMode && cached.FibRetracementRatio1 == fibRetracementRatio1 && cached.FibRetracementRatio2 == fibRetracementRatio2 && cached.FibRetracementRatio3 == fibRetracementRatio3 && cached.FibRetracementRatio4 == fibRetracementRatio4 && cached.FibRetracementRatio5 == fibRetracementRatio5 && cached.FibExpansionRatio1 == fibExpansionRatio1 && cached.FibExpansionRatio2 == fibExpansionRatio2 && cached.FibExpansionRatio3 == fibExpansionRatio3 && cached.FibExpansionRatio4 == fibExpansionRatio4 && cached.FibExpansionRatio5 == fibExpansionRatio5 && cached.EqualsInput(input))
						return cached;
			// All twelve values, two enums and ten ratios, are set on the new instance in a single
			// initializer.
			return CacheIndicator(new QUARANOFibsFromPriorDay { SessionType = sessionType, CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibExpansionRatio1 = fibExpansionRatio1, FibExpansionRatio2 = fibExpansionRatio2, FibExpansionRatio3 = fibExpansionRatio3, FibExpansionRatio4 = fibExpansionRatio4, FibExpansionRatio5 = fibExpansionRatio5 }, input, ref cacheQUARANOFibsFromPriorDay);
		}

		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return QUARANOFibsFromCurrentDay(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(ISeries<double> input, QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			// Seven ratios and a mode must all match exactly, so changing one ratio from 0.5 to
			// 0.55 adds another instance.
			if (cacheQUARANOFibsFromCurrentDay != null)
				foreach (QUARANOFibsFromCurrentDay cached in cacheQUARANOFibsFromCurrentDay)
					if (cached.CalcMode == calcMode && cached.FibRetracementRatio1 == fibRetracementRatio1 && cached.FibRetracementRatio2 == fibRetracementRatio2 && cached.FibRetracementRatio3 == fibRetracementRatio3 && cached.FibRetracementRatio4 == fibRetracementRatio4 && cached.FibRetracementRatio5 == fibRetracementRatio5 && cached.FibRetracementRatio6 == fibRetracementRatio6 && cached.FibRetracementRatio7 == fibRetracementRatio7 && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOFibsFromCurrentDay { CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibRetracementRatio6 = fibRetracementRatio6, FibRetracementRatio7 = fibRetracementRatio7 }, input, ref cacheQUARANOFibsFromCurrentDay);
		}

		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return QUARANO_HighLow_AreaSuperTrend(Input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(ISeries<double> input, int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			// Five ints, two of them shifts, form the key together with the input.
			if (cacheQUARANO_HighLow_AreaSuperTrend != null)
				foreach (QUARANO_HighLow_AreaSuperTrend cached in cacheQUARANO_HighLow_AreaSuperTrend)
					if (cached.TenkanPeriod == tenkanPeriod && cached.KijunPeriod == kijunPeriod && cached.SenkouBPeriod == senkouBPeriod && cached.SenkouShift == senkouShift && cached.ChikouShift == chikouShift && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANO_HighLow_AreaSuperTrend { TenkanPeriod = tenkanPeriod, KijunPeriod = kijunPeriod, SenkouBPeriod = senkouBPeriod, SenkouShift = senkouShift, ChikouShift = chikouShift }, input, ref cacheQUARANO_HighLow_AreaSuperTrend);
		}

		public QUARANOStochastic QUARANOStochastic(int period, int stochLength)
		{
			return QUARANOStochastic(Input, period, stochLength);
		}

		public QUARANOStochastic QUARANOStochastic(ISeries<double> input, int period, int stochLength)
		{
			// Period and StochLength both count and keep their order, so (14, 3) and (3, 14) are
			// different keys.
			if (cacheQUARANOStochastic != null)
				foreach (QUARANOStochastic cached in cacheQUARANOStochastic)
					if (cached.Period == period && cached.StochLength == stochLength && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOStochastic { Period = period, StochLength = stochLength }, input, ref cacheQUARANOStochastic);
		}

		public QUARANOOpeningRange QUARANOOpeningRange(QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return QUARANOOpeningRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public QUARANOOpeningRange QUARANOOpeningRange(ISeries<double> input, QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			// The four time strings compare by content, because == on string is value equality.
			// "9:30" and "09:30" are therefore different keys, even if both are read as the same
			// time.
			if (cacheQUARANOOpeningRange != null)
				foreach (QUARANOOpeningRange cached in cacheQUARANOOpeningRange)
					if (cached.OpeningRangeTZSelector == openingRangeTZSelector && cached.S_OpeningRangeStart == s_OpeningRangeStart && cached.S_OpeningRangeEnd == s_OpeningRangeEnd && cached.PreSessionType == preSessionType && cached.PreSessionTZSelector == preSessionTZSelector && cached.S_PreSessionStart == s_PreSessionStart && cached.S_PreSessionEnd == s_PreSessionEnd && cached.EqualsInput(input))
						return cached;
			// The strings are stored as passed, and a null string matches only null in the scan
			// above.
			return CacheIndicator(new QUARANOOpeningRange { OpeningRangeTZSelector = openingRangeTZSelector, S_OpeningRangeStart = s_OpeningRangeStart, S_OpeningRangeEnd = s_OpeningRangeEnd, PreSessionType = preSessionType, PreSessionTZSelector = preSessionTZSelector, S_PreSessionStart = s_PreSessionStart, S_PreSessionEnd = s_PreSessionEnd }, input, ref cacheQUARANOOpeningRange);
		}

		public TWSTsuperTrend TWSTsuperTrend(QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return TWSTsuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public TWSTsuperTrend TWSTsuperTrend(ISeries<double> input, QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			// Three bools sit in the key, so each on/off combination of ShowArrows, ColorBars and
			// PlayAlert is its own instance. That allows up to eight instances per mode, MA type
			// and smoothing.
			if (cacheTWSTsuperTrend != null)
				foreach (TWSTsuperTrend cached in cacheTWSTsuperTrend)
					if (cached.Smode == smode && cached.MaType == maType && cached.Smooth == smooth && cached.ShowArrows == showArrows && cached.ColorBars == colorBars && cached.PlayAlert == playAlert && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTsuperTrend { Smode = smode, MaType = maType, Smooth = smooth, ShowArrows = showArrows, ColorBars = colorBars, PlayAlert = playAlert }, input, ref cacheTWSTsuperTrend);
		}

		public TWSTfilterLine TWSTfilterLine(int poles, int period)
		{
			return TWSTfilterLine(Input, poles, period);
		}

		public TWSTfilterLine TWSTfilterLine(ISeries<double> input, int poles, int period)
		{
			// Poles and Period are matched together, so the same period with a different pole
			// count is a separate instance.
			if (cacheTWSTfilterLine != null)
				foreach (TWSTfilterLine cached in cacheTWSTfilterLine)
					if (cached.Poles == poles && cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTfilterLine { Poles = poles, Period = period }, input, ref cacheTWSTfilterLine);
		}

		public TWSTtrendLiner TWSTtrendLiner(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return TWSTtrendLiner(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public TWSTtrendLiner TWSTtrendLiner(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			// Four values must match, including the AlertOnBreak bool, so the same lines with
			// alerts on and off are two instances.
			if (cacheTWSTtrendLiner != null)
				foreach (TWSTtrendLiner cached in cacheTWSTtrendLiner)
					if (cached.Strength == strength && cached.NumberOfTrendLines == numberOfTrendLines && cached.OldTrendsOpacity == oldTrendsOpacity && cached.AlertOnBreak == alertOnBreak && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTtrendLiner { Strength = strength, NumberOfTrendLines = numberOfTrendLines, OldTrendsOpacity = oldTrendsOpacity, AlertOnBreak = alertOnBreak }, input, ref cacheTWSTtrendLiner);
		}

		public QuaranoEMA QuaranoEMA(int fast)
		{
			return QuaranoEMA(Input, fast);
		}

		public QuaranoEMA QuaranoEMA(ISeries<double> input, int fast)
		{
			// Only Fast and the input key this instance.
			if (cacheQuaranoEMA != null)
				foreach (QuaranoEMA cached in cacheQuaranoEMA)
					if (cached.Fast == fast && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QuaranoEMA { Fast = fast }, input, ref cacheQuaranoEMA);
		}

		/// <summary>
		/// Forwards all twenty-three settings unchanged, in the order the input overload declares
		/// them.
		/// </summary>
		public TWSTmarketProfile TWSTmarketProfile(int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return TWSTmarketProfile(Input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}

		public TWSTmarketProfile TWSTmarketProfile(ISeries<double> input, int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			// OpenTime is a TimeSpan and compares by value, so 9:30 built from hours and minutes
			// matches 9:30 built from ticks. PctOfVolumeInVA and SessionLengthHours compare as
			// exact doubles.
			if (cacheTWSTmarketProfile != null)
				foreach (TWSTmarketProfile cached in cacheTWSTmarketProfile)
					if (cached.ELineTransparency == eLineTransparency && cached.ETextDecimals == eTextDecimals && cached.ETextPosition == eTextPosition && cached.ELineHeight == eLineHeight && cached.InclWeekendVol == inclWeekendVol && cached.OpenTime == openTime && cached.PctOfVolumeInVA == pctOfVolumeInVA && cached.PresentMethod == presentMethod && cached.PreviousSessions == previousSessions && cached.ProfileType == profileType && cached.ScreenMapType == screenMapType && cached.ScreenPercent == screenPercent && cached.ScreenPosition == screenPosition && cached.SessionLengthHours == sessionLengthHours && cached.ShowDailyPlots == showDailyPlots && cached.ShowEvolvingPOCs == showEvolvingPOCs && cached.ShowRtPOC == showRtPOC && cached.SlotMinHeight == slotMinHeight && cached.SlotTransparency == slotTransparency && cached.TotalSlots == totalSlots && cached.UseSessTemplate == useSessTemplate && cached.VACalcType == vACalcType && cached.ZOrderPutBehind == zOrderPutBehind && cached.EqualsInput(input))
						return cached;
			// Every one of the twenty-three settings is copied into the new instance, so a later
			// call has a full key to match against.
			return CacheIndicator(new TWSTmarketProfile { ELineTransparency = eLineTransparency, ETextDecimals = eTextDecimals, ETextPosition = eTextPosition, ELineHeight = eLineHeight, InclWeekendVol = inclWeekendVol, OpenTime = openTime, PctOfVolumeInVA = pctOfVolumeInVA, PresentMethod = presentMethod, PreviousSessions = previousSessions, ProfileType = profileType, ScreenMapType = screenMapType, ScreenPercent = screenPercent, ScreenPosition = screenPosition, SessionLengthHours = sessionLengthHours, ShowDailyPlots = showDailyPlots, ShowEvolvingPOCs = showEvolvingPOCs, ShowRtPOC = showRtPOC, SlotMinHeight = slotMinHeight, SlotTransparency = slotTransparency, TotalSlots = totalSlots, UseSessTemplate = useSessTemplate, VACalcType = vACalcType, ZOrderPutBehind = zOrderPutBehind }, input, ref cacheTWSTmarketProfile);
		}

		/// <summary>
		/// The brush arguments pass through as the same objects, which matters for the reference
		/// comparison in the overload below.
		/// </summary>
		public EMASlopeColor EMASlopeColor(int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			return EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public EMASlopeColor EMASlopeColor(ISeries<double> input, int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			// Brush does not overload ==, so UpColor and DnColor match only when the very same
			// brush objects are passed. A brush created fresh on each call never matches, and each
			// such call builds another instance. Period here is the one EMASlopeColor inherits
			// from EMA.
			if (cacheEMASlopeColor != null)
				foreach (EMASlopeColor cached in cacheEMASlopeColor)
					if (cached.Period == period && cached.UpColor == upColor && cached.DnColor == dnColor && cached.ColorSlope == colorSlope && cached.EqualsInput(input))
						return cached;
			// The brushes stored here are the objects that later scans compare against.
			return CacheIndicator(new EMASlopeColor { Period = period, UpColor = upColor, DnColor = dnColor, ColorSlope = colorSlope }, input, ref cacheEMASlopeColor);
		}

		public MAX MAX(int period)
		{
			return MAX(Input, period);
		}

		public MAX MAX(ISeries<double> input, int period)
		{
			// MAX is keyed by Period and input. MAX(20) and MIN(20) live in different arrays and
			// never collide.
			if (cacheMAX != null)
				foreach (MAX cached in cacheMAX)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new MAX { Period = period }, input, ref cacheMAX);
		}

		public MIN MIN(int period)
		{
			return MIN(Input, period);
		}

		public MIN MIN(ISeries<double> input, int period)
		{
			// Same shape as MAX, but with its own array.
			if (cacheMIN != null)
				foreach (MIN cached in cacheMIN)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new MIN { Period = period }, input, ref cacheMIN);
		}

		public TEMA TEMA(int period)
		{
			return TEMA(Input, period);
		}

		/// <summary>
		/// Period is the only parameter, so TEMA(10) asked for twice on one input returns the first
		/// instance both times.
		/// </summary>
		public TEMA TEMA(ISeries<double> input, int period)
		{
			if (cacheTEMA != null)
				foreach (TEMA cached in cacheTEMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TEMA { Period = period }, input, ref cacheTEMA);
		}

		public Stochastics Stochastics(int periodD, int periodK, int smooth)
		{
			return Stochastics(Input, periodD, periodK, smooth);
		}

		public Stochastics Stochastics(ISeries<double> input, int periodD, int periodK, int smooth)
		{
			// PeriodD, PeriodK and Smooth all count in order. (7, 14, 3) and (14, 7, 3) are
			// different keys, though they hold the same numbers.
			if (cacheStochastics != null)
				foreach (Stochastics cached in cacheStochastics)
					if (cached.PeriodD == periodD && cached.PeriodK == periodK && cached.Smooth == smooth && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new Stochastics { PeriodD = periodD, PeriodK = periodK, Smooth = smooth }, input, ref cacheStochastics);
		}

		public EMA EMA(int period)
		{
			return EMA(Input, period);
		}

		/// <summary>
		/// With Period alone in the key, the same period on two series lands in two entries
		/// whenever EqualsInput tells those series apart.
		/// </summary>
		public EMA EMA(ISeries<double> input, int period)
		{
			if (cacheEMA != null)
				foreach (EMA cached in cacheEMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new EMA { Period = period }, input, ref cacheEMA);
		}

		public SMA SMA(int period)
		{
			return SMA(Input, period);
		}

		public SMA SMA(ISeries<double> input, int period)
		{
			// Keyed like EMA, by Period plus input, in its own array.
			if (cacheSMA != null)
				foreach (SMA cached in cacheSMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new SMA { Period = period }, input, ref cacheSMA);
		}

		public TMA TMA(int period)
		{
			return TMA(Input, period);
		}

		public TMA TMA(ISeries<double> input, int period)
		{
			// Each new period adds an entry. TMA(10), TMA(20), TMA(10) leave two entries, with the
			// third call reusing the first.
			if (cacheTMA != null)
				foreach (TMA cached in cacheTMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TMA { Period = period }, input, ref cacheTMA);
		}

		public WMA WMA(int period)
		{
			return WMA(Input, period);
		}

		public WMA WMA(ISeries<double> input, int period)
		{
			// The scan is linear, so its cost grows with the number of distinct WMA periods and
			// inputs this script has requested.
			if (cacheWMA != null)
				foreach (WMA cached in cacheWMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new WMA { Period = period }, input, ref cacheWMA);
		}

		public VWMA VWMA(int period)
		{
			return VWMA(Input, period);
		}

		public VWMA VWMA(ISeries<double> input, int period)
		{
			// Keyed like WMA but kept in its own array, so the same period asked of both makes one
			// instance of each.
			if (cacheVWMA != null)
				foreach (VWMA cached in cacheVWMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new VWMA { Period = period }, input, ref cacheVWMA);
		}

		public HMA HMA(int period)
		{
			return HMA(Input, period);
		}

		public HMA HMA(ISeries<double> input, int period)
		{
			// Period and input key HMA, as with the other single-period averages above.
			if (cacheHMA != null)
				foreach (HMA cached in cacheHMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new HMA { Period = period }, input, ref cacheHMA);
		}

		public VMA VMA(int period, int volatilityPeriod)
		{
			return VMA(Input, period, volatilityPeriod);
		}

		public VMA VMA(ISeries<double> input, int period, int volatilityPeriod)
		{
			// Period and VolatilityPeriod must both match. (9, 9) and (9, 14) are separate
			// instances.
			if (cacheVMA != null)
				foreach (VMA cached in cacheVMA)
					if (cached.Period == period && cached.VolatilityPeriod == volatilityPeriod && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new VMA { Period = period, VolatilityPeriod = volatilityPeriod }, input, ref cacheVMA);
		}

		public ATR ATR(int period)
		{
			return ATR(Input, period);
		}

		public ATR ATR(ISeries<double> input, int period)
		{
			// Period and input key ATR. ATR(period) reaches this overload through Input as well.
			if (cacheATR != null)
				foreach (ATR cached in cacheATR)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new ATR { Period = period }, input, ref cacheATR);
		}

		public Swing Swing(int strength)
		{
			return Swing(Input, strength);
		}

		public Swing Swing(ISeries<double> input, int strength)
		{
			// Strength is the only parameter, so Swing(5) and Swing(3) on one input are separate
			// instances.
			if (cacheSwing != null)
				foreach (Swing cached in cacheSwing)
					if (cached.Strength == strength && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new Swing { Strength = strength }, input, ref cacheSwing);
		}

		public CMO CMO(int period)
		{
			return CMO(Input, period);
		}

		public CMO CMO(ISeries<double> input, int period)
		{
			// Period and input key CMO, in the same way as the moving averages above.
			if (cacheCMO != null)
				foreach (CMO cached in cacheCMO)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new CMO { Period = period }, input, ref cacheCMO);
		}

		public SUM SUM(int period)
		{
			return SUM(Input, period);
		}

		public SUM SUM(ISeries<double> input, int period)
		{
			// As with every factory here, a hit returns the cached object itself, so every caller
			// holding it sees the same series.
			if (cacheSUM != null)
				foreach (SUM cached in cacheSUM)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new SUM { Period = period }, input, ref cacheSUM);
		}
	}
}
