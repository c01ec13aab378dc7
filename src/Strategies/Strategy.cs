/*
 * Every indicator factory call from strategy code follows the same path: the strategy method
 * receives the call, forwards the same arguments in the same order to the helper indicator held in
 * a field, and returns that method's result unchanged. The helper is created in the constructor,
 * with Parent set to this strategy, so it exists before any factory method can run. The wrappers
 * keep no state of their own, and none of them checks its arguments, so any validation or reuse
 * happens inside the helper's methods.
 */
#region Using declarations
using System.Windows.Media;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
	/// <summary>
	/// The base every strategy derives from. Like a market-analyzer column, it owns one hidden
	/// indicator that every factory call goes through, so identical calls from a strategy share
	/// one cached instance. Each indicator has both overloads: on the strategy's Input, and on a
	/// given series.
	/// </summary>
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Assigned once, in the constructor, and dereferenced by every factory method below;
		/// nothing shown here reassigns or clears it.
		/// </summary>
		private Indicators.Indicator indicator;

		/// <summary>
		/// The assignment sits inside the Add argument, so the field and the entry added to
		/// NinjaScripts are the same object.
		/// </summary>
		public Strategy()
		{
			// NinjaScripts is shared, so adding to it goes through its lock.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new Indicators.Indicator { Parent = this });
		}

		/// <summary>
		/// The overload without a series differs only in passing the strategy's Input. To run the
		/// indicator on some other series, such as the close of an added bars series, use the
		/// overload that takes the series.
		/// </summary>
		public EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}

		/// <summary>
		/// Both parameters are ints and go through positionally, so swapping period and stochLength
		/// at a call site still compiles but builds a different indicator.
		/// </summary>
		public QUARANOStochastic QUARANOStochastic(int period, int stochLength)
		{
			return indicator.QUARANOStochastic(Input, period, stochLength);
		}

		public QUARANOStochastic QUARANOStochastic(ISeries<double> input, int period, int stochLength)
		{
			return indicator.QUARANOStochastic(input, period, stochLength);
		}

		/// <summary>
		/// Only one period, named fast, is passed. Fast and slow averages would come from separate
		/// calls with different values.
		/// </summary>
		public QuaranoEMA QuaranoEMA(int fast)
		{
			return indicator.QuaranoEMA(Input, fast);
		}

		public QuaranoEMA QuaranoEMA(ISeries<double> input, int fast)
		{
			return indicator.QuaranoEMA(input, fast);
		}

		/// <summary>
		/// upColor and dnColor are WPF brushes from System.Windows.Media, passed as given.
		/// </summary>
		public EMASlopeColor EMASlopeColor(int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public EMASlopeColor EMASlopeColor(ISeries<double> input, int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(input, period, upColor, dnColor, colorSlope);
		}

		/// <summary>
		/// All five parameters are ints and go through in this order. Passing a shift where a
		/// period belongs compiles without complaint, so call sites must keep the order tenkan,
		/// kijun, senkouB, senkouShift, chikouShift.
		/// </summary>
		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return indicator.QUARANO_HighLow_AreaSuperTrend(Input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(ISeries<double> input, int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return indicator.QUARANO_HighLow_AreaSuperTrend(input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		/// <summary>
		/// The two enum parameters and the two multipliers go through unchanged, with
		/// multiplierFast ahead of multiplierSlow.
		/// </summary>
		public QUARANO123DonchianChannel QUARANO123DonchianChannel(mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.QUARANO123DonchianChannel(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public QUARANO123DonchianChannel QUARANO123DonchianChannel(ISeries<double> input, mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.QUARANO123DonchianChannel(input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		/// <summary>
		/// The seven ratios go through positionally, from 1 to 7.
		/// </summary>
		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.QUARANOFibsFromCurrentDay(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(ISeries<double> input, QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.QUARANOFibsFromCurrentDay(input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		/// <summary>
		/// The ten ratios go through as five retracement ratios followed by five expansion ratios.
		/// Moving one across that boundary still compiles.
		/// </summary>
		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.QUARANOFibsFromPriorDay(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(ISeries<double> input, QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.QUARANOFibsFromPriorDay(input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		/// <summary>
		/// The start and end times go through as strings. Nothing here parses or checks them, so
		/// any format error shows up only in the indicator.
		/// </summary>
		public QUARANOOpeningRange QUARANOOpeningRange(QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.QUARANOOpeningRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public QUARANOOpeningRange QUARANOOpeningRange(ISeries<double> input, QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.QUARANOOpeningRange(input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		/// <summary>
		/// showArrows, colorBars and playAlert are three adjacent bools, so their order at a call
		/// site matters.
		/// </summary>
		public TWSTsuperTrend TWSTsuperTrend(QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.TWSTsuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public TWSTsuperTrend TWSTsuperTrend(ISeries<double> input, QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.TWSTsuperTrend(input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		/// <summary>
		/// poles comes before period, and both are ints.
		/// </summary>
		public TWSTfilterLine TWSTfilterLine(int poles, int period)
		{
			return indicator.TWSTfilterLine(Input, poles, period);
		}

		public TWSTfilterLine TWSTfilterLine(ISeries<double> input, int poles, int period)
		{
			return indicator.TWSTfilterLine(input, poles, period);
		}

		/// <summary>
		/// avg, avgDn and backgroundOpacity are three adjacent ints, passed in this order.
		/// </summary>
		public TWSTHACO TWSTHACO(int avg, int avgDn, int backgroundOpacity)
		{
			return indicator.TWSTHACO(Input, avg, avgDn, backgroundOpacity);
		}

		public TWSTHACO TWSTHACO(ISeries<double> input, int avg, int avgDn, int backgroundOpacity)
		{
			return indicator.TWSTHACO(input, avg, avgDn, backgroundOpacity);
		}

		/// <summary>
		/// strength, numberOfTrendLines and oldTrendsOpacity are adjacent ints, followed by the
		/// alertOnBreak flag.
		/// </summary>
		public TWSTtrendLiner TWSTtrendLiner(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.TWSTtrendLiner(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public TWSTtrendLiner TWSTtrendLiner(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.TWSTtrendLiner(input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		/// <summary>
		/// Twenty-three parameters follow the series, many of them adjacent ints and bools, so a
		/// call site must match this order exactly. openTime is spelled System.TimeSpan because
		/// this file has no using System.
		/// </summary>
		public TWSTmarketProfile TWSTmarketProfile(int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return indicator.TWSTmarketProfile(Input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}

		public TWSTmarketProfile TWSTmarketProfile(ISeries<double> input, int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return indicator.TWSTmarketProfile(input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}
	}
}
