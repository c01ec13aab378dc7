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

		private SMA[] cacheSMA;
		private WMA[] cacheWMA;
		private VWMA[] cacheVWMA;
		private TEMA[] cacheTEMA;
		private HMA[] cacheHMA;
		private VMA[] cacheVMA;
		private TMA[] cacheTMA;
		private ATR[] cacheATR;
		private TWSTsuperTrend[] cacheTWSTsuperTrend;
		private TWSTfilterLine[] cacheTWSTfilterLine;
		private TWSTHACO[] cacheTWSTHACO;

		public SMA SMA(int period)
		{
			return SMA(Input, period);
		}

		public SMA SMA(ISeries<double> input, int period)
		{
			if (cacheSMA != null)
				foreach (SMA cached in cacheSMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new SMA { Period = period }, input, ref cacheSMA);
		}

		public WMA WMA(int period)
		{
			return WMA(Input, period);
		}

		public WMA WMA(ISeries<double> input, int period)
		{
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
			if (cacheVWMA != null)
				foreach (VWMA cached in cacheVWMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new VWMA { Period = period }, input, ref cacheVWMA);
		}

		public TEMA TEMA(int period)
		{
			return TEMA(Input, period);
		}

		public TEMA TEMA(ISeries<double> input, int period)
		{
			if (cacheTEMA != null)
				foreach (TEMA cached in cacheTEMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TEMA { Period = period }, input, ref cacheTEMA);
		}

		public HMA HMA(int period)
		{
			return HMA(Input, period);
		}

		public HMA HMA(ISeries<double> input, int period)
		{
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
			if (cacheVMA != null)
				foreach (VMA cached in cacheVMA)
					if (cached.Period == period && cached.VolatilityPeriod == volatilityPeriod && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new VMA { Period = period, VolatilityPeriod = volatilityPeriod }, input, ref cacheVMA);
		}

		public TMA TMA(int period)
		{
			return TMA(Input, period);
		}

		public TMA TMA(ISeries<double> input, int period)
		{
			if (cacheTMA != null)
				foreach (TMA cached in cacheTMA)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TMA { Period = period }, input, ref cacheTMA);
		}

		public ATR ATR(int period)
		{
			return ATR(Input, period);
		}

		public ATR ATR(ISeries<double> input, int period)
		{
			if (cacheATR != null)
				foreach (ATR cached in cacheATR)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new ATR { Period = period }, input, ref cacheATR);
		}

		public TWSTsuperTrend TWSTsuperTrend(QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return TWSTsuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public TWSTsuperTrend TWSTsuperTrend(ISeries<double> input, QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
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
			if (cacheTWSTfilterLine != null)
				foreach (TWSTfilterLine cached in cacheTWSTfilterLine)
					if (cached.Poles == poles && cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTfilterLine { Poles = poles, Period = period }, input, ref cacheTWSTfilterLine);
		}

		public TWSTHACO TWSTHACO(int avg, int avgDn, int backgroundOpacity)
		{
			return TWSTHACO(Input, avg, avgDn, backgroundOpacity);
		}

		public TWSTHACO TWSTHACO(ISeries<double> input, int avg, int avgDn, int backgroundOpacity)
		{
			if (cacheTWSTHACO != null)
				foreach (TWSTHACO cached in cacheTWSTHACO)
					if (cached.Avg == avg && cached.AvgDn == avgDn && cached.BackgroundOpacity == backgroundOpacity && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTHACO { Avg = avg, AvgDn = avgDn, BackgroundOpacity = backgroundOpacity }, input, ref cacheTWSTHACO);
		}
	}
}
