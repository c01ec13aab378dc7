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
		private TWSTtrendLiner[] cacheTWSTtrendLiner;
		private TWSTmarketProfile[] cacheTWSTmarketProfile;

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

		public TWSTtrendLiner TWSTtrendLiner(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return TWSTtrendLiner(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public TWSTtrendLiner TWSTtrendLiner(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			if (cacheTWSTtrendLiner != null)
				foreach (TWSTtrendLiner cached in cacheTWSTtrendLiner)
					if (cached.Strength == strength && cached.NumberOfTrendLines == numberOfTrendLines && cached.OldTrendsOpacity == oldTrendsOpacity && cached.AlertOnBreak == alertOnBreak && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTtrendLiner { Strength = strength, NumberOfTrendLines = numberOfTrendLines, OldTrendsOpacity = oldTrendsOpacity, AlertOnBreak = alertOnBreak }, input, ref cacheTWSTtrendLiner);
		}

		public TWSTmarketProfile TWSTmarketProfile(int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return TWSTmarketProfile(Input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}

		public TWSTmarketProfile TWSTmarketProfile(ISeries<double> input, int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			if (cacheTWSTmarketProfile != null)
				foreach (TWSTmarketProfile cached in cacheTWSTmarketProfile)
					if (cached.ELineTransparency == eLineTransparency && cached.ETextDecimals == eTextDecimals && cached.ETextPosition == eTextPosition && cached.ELineHeight == eLineHeight && cached.InclWeekendVol == inclWeekendVol && cached.OpenTime == openTime && cached.PctOfVolumeInVA == pctOfVolumeInVA && cached.PresentMethod == presentMethod && cached.PreviousSessions == previousSessions && cached.ProfileType == profileType && cached.ScreenMapType == screenMapType && cached.ScreenPercent == screenPercent && cached.ScreenPosition == screenPosition && cached.SessionLengthHours == sessionLengthHours && cached.ShowDailyPlots == showDailyPlots && cached.ShowEvolvingPOCs == showEvolvingPOCs && cached.ShowRtPOC == showRtPOC && cached.SlotMinHeight == slotMinHeight && cached.SlotTransparency == slotTransparency && cached.TotalSlots == totalSlots && cached.UseSessTemplate == useSessTemplate && cached.VACalcType == vACalcType && cached.ZOrderPutBehind == zOrderPutBehind && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new TWSTmarketProfile { ELineTransparency = eLineTransparency, ETextDecimals = eTextDecimals, ETextPosition = eTextPosition, ELineHeight = eLineHeight, InclWeekendVol = inclWeekendVol, OpenTime = openTime, PctOfVolumeInVA = pctOfVolumeInVA, PresentMethod = presentMethod, PreviousSessions = previousSessions, ProfileType = profileType, ScreenMapType = screenMapType, ScreenPercent = screenPercent, ScreenPosition = screenPosition, SessionLengthHours = sessionLengthHours, ShowDailyPlots = showDailyPlots, ShowEvolvingPOCs = showEvolvingPOCs, ShowRtPOC = showRtPOC, SlotMinHeight = slotMinHeight, SlotTransparency = slotTransparency, TotalSlots = totalSlots, UseSessTemplate = useSessTemplate, VACalcType = vACalcType, ZOrderPutBehind = zOrderPutBehind }, input, ref cacheTWSTmarketProfile);
		}
	}
}
