#region Using declarations
using System.Windows.Media;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The base every indicator derives from, and the host of the indicator factories. Each
	/// indicator has two overloads: one on this script's Input, the other on a given series. The
	/// second hands back the cached instance whose parameters and input are equal, so identical
	/// calls share one instance; otherwise it creates one, sets its parameters and caches it.
	/// </summary>
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private EMA[] cacheEMA;
		private Stochastics[] cacheStochastics;
		private QUARANOStochastic[] cacheQUARANOStochastic;
		private QuaranoEMA[] cacheQuaranoEMA;
		private EMASlopeColor[] cacheEMASlopeColor;
		private QUARANOOpeningRange[] cacheQUARANOOpeningRange;

		public EMA EMA(int period)
		{
			return EMA(Input, period);
		}

		public EMA EMA(ISeries<double> input, int period)
		{
			if (cacheEMA != null)
				foreach (EMA cached in cacheEMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new EMA { Period = period }, input, ref cacheEMA);
		}

		public Stochastics Stochastics(int periodD, int periodK, int smooth)
		{
			return Stochastics(Input, periodD, periodK, smooth);
		}

		public Stochastics Stochastics(ISeries<double> input, int periodD, int periodK, int smooth)
		{
			if (cacheStochastics != null)
				foreach (Stochastics cached in cacheStochastics)
					if (cached.PeriodD == periodD && cached.PeriodK == periodK && cached.Smooth == smooth && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new Stochastics { PeriodD = periodD, PeriodK = periodK, Smooth = smooth }, input, ref cacheStochastics);
		}

		public QUARANOStochastic QUARANOStochastic(int period, int stochLength)
		{
			return QUARANOStochastic(Input, period, stochLength);
		}

		public QUARANOStochastic QUARANOStochastic(ISeries<double> input, int period, int stochLength)
		{
			if (cacheQUARANOStochastic != null)
				foreach (QUARANOStochastic cached in cacheQUARANOStochastic)
					if (cached.Period == period && cached.StochLength == stochLength && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOStochastic { Period = period, StochLength = stochLength }, input, ref cacheQUARANOStochastic);
		}

		public QuaranoEMA QuaranoEMA(int fast)
		{
			return QuaranoEMA(Input, fast);
		}

		public QuaranoEMA QuaranoEMA(ISeries<double> input, int fast)
		{
			if (cacheQuaranoEMA != null)
				foreach (QuaranoEMA cached in cacheQuaranoEMA)
					if (cached.Fast == fast && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QuaranoEMA { Fast = fast }, input, ref cacheQuaranoEMA);
		}

		public EMASlopeColor EMASlopeColor(int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			return EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public EMASlopeColor EMASlopeColor(ISeries<double> input, int period, Brush upColor, Brush dnColor, bool colorSlope)
		{
			if (cacheEMASlopeColor != null)
				foreach (EMASlopeColor cached in cacheEMASlopeColor)
					if (cached.Period == period && cached.UpColor == upColor && cached.DnColor == dnColor && cached.ColorSlope == colorSlope && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new EMASlopeColor { Period = period, UpColor = upColor, DnColor = dnColor, ColorSlope = colorSlope }, input, ref cacheEMASlopeColor);
		}

		public QUARANOOpeningRange QUARANOOpeningRange(QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return QUARANOOpeningRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public QUARANOOpeningRange QUARANOOpeningRange(ISeries<double> input, QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			if (cacheQUARANOOpeningRange != null)
				foreach (QUARANOOpeningRange cached in cacheQUARANOOpeningRange)
					if (cached.OpeningRangeTZSelector == openingRangeTZSelector && cached.S_OpeningRangeStart == s_OpeningRangeStart && cached.S_OpeningRangeEnd == s_OpeningRangeEnd && cached.PreSessionType == preSessionType && cached.PreSessionTZSelector == preSessionTZSelector && cached.S_PreSessionStart == s_PreSessionStart && cached.S_PreSessionEnd == s_PreSessionEnd && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOOpeningRange { OpeningRangeTZSelector = openingRangeTZSelector, S_OpeningRangeStart = s_OpeningRangeStart, S_OpeningRangeEnd = s_OpeningRangeEnd, PreSessionType = preSessionType, PreSessionTZSelector = preSessionTZSelector, S_PreSessionStart = s_PreSessionStart, S_PreSessionEnd = s_PreSessionEnd }, input, ref cacheQUARANOOpeningRange);
		}
	}
}
