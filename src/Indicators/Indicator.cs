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
		private MAX[] cacheMAX;
		private MIN[] cacheMIN;
		private QUARANO_HighLow_AreaSuperTrend[] cacheQUARANO_HighLow_AreaSuperTrend;
		private QUARANO123DonchianChannel[] cacheQUARANO123DonchianChannel;
		private QUARANOFibsFromCurrentDay[] cacheQUARANOFibsFromCurrentDay;
		private QUARANOFibsFromPriorDay[] cacheQUARANOFibsFromPriorDay;
		private QUARANOOpeningRange[] cacheQUARANOOpeningRange;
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

		public MAX MAX(int period)
		{
			return MAX(Input, period);
		}

		public MAX MAX(ISeries<double> input, int period)
		{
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
			if (cacheMIN != null)
				foreach (MIN cached in cacheMIN)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new MIN { Period = period }, input, ref cacheMIN);
		}

		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return QUARANO_HighLow_AreaSuperTrend(Input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		public QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(ISeries<double> input, int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			if (cacheQUARANO_HighLow_AreaSuperTrend != null)
				foreach (QUARANO_HighLow_AreaSuperTrend cached in cacheQUARANO_HighLow_AreaSuperTrend)
					if (cached.TenkanPeriod == tenkanPeriod && cached.KijunPeriod == kijunPeriod && cached.SenkouBPeriod == senkouBPeriod && cached.SenkouShift == senkouShift && cached.ChikouShift == chikouShift && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANO_HighLow_AreaSuperTrend { TenkanPeriod = tenkanPeriod, KijunPeriod = kijunPeriod, SenkouBPeriod = senkouBPeriod, SenkouShift = senkouShift, ChikouShift = chikouShift }, input, ref cacheQUARANO_HighLow_AreaSuperTrend);
		}

		public QUARANO123DonchianChannel QUARANO123DonchianChannel(mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return QUARANO123DonchianChannel(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public QUARANO123DonchianChannel QUARANO123DonchianChannel(ISeries<double> input, mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			if (cacheQUARANO123DonchianChannel != null)
				foreach (QUARANO123DonchianChannel cached in cacheQUARANO123DonchianChannel)
					if (cached.SelectedInput == selectedInput && cached.Period == period && cached.TrendMode == trendMode && cached.MultiplierFast == multiplierFast && cached.MultiplierSlow == multiplierSlow && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANO123DonchianChannel { SelectedInput = selectedInput, Period = period, TrendMode = trendMode, MultiplierFast = multiplierFast, MultiplierSlow = multiplierSlow }, input, ref cacheQUARANO123DonchianChannel);
		}

		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return QUARANOFibsFromCurrentDay(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(ISeries<double> input, QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			if (cacheQUARANOFibsFromCurrentDay != null)
				foreach (QUARANOFibsFromCurrentDay cached in cacheQUARANOFibsFromCurrentDay)
					if (cached.CalcMode == calcMode && cached.FibRetracementRatio1 == fibRetracementRatio1 && cached.FibRetracementRatio2 == fibRetracementRatio2 && cached.FibRetracementRatio3 == fibRetracementRatio3 && cached.FibRetracementRatio4 == fibRetracementRatio4 && cached.FibRetracementRatio5 == fibRetracementRatio5 && cached.FibRetracementRatio6 == fibRetracementRatio6 && cached.FibRetracementRatio7 == fibRetracementRatio7 && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOFibsFromCurrentDay { CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibRetracementRatio6 = fibRetracementRatio6, FibRetracementRatio7 = fibRetracementRatio7 }, input, ref cacheQUARANOFibsFromCurrentDay);
		}

		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return QUARANOFibsFromPriorDay(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(ISeries<double> input, QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			if (cacheQUARANOFibsFromPriorDay != null)
				foreach (QUARANOFibsFromPriorDay cached in cacheQUARANOFibsFromPriorDay)
					if (cached.SessionType == sessionType && cached.CalcMode == calcMode && cached.FibRetracementRatio1 == fibRetracementRatio1 && cached.FibRetracementRatio2 == fibRetracementRatio2 && cached.FibRetracementRatio3 == fibRetracementRatio3 && cached.FibRetracementRatio4 == fibRetracementRatio4 && cached.FibRetracementRatio5 == fibRetracementRatio5 && cached.FibExpansionRatio1 == fibExpansionRatio1 && cached.FibExpansionRatio2 == fibExpansionRatio2 && cached.FibExpansionRatio3 == fibExpansionRatio3 && cached.FibExpansionRatio4 == fibExpansionRatio4 && cached.FibExpansionRatio5 == fibExpansionRatio5 && cached.EqualsInput(input))
						return cached;
			return CacheIndicator(new QUARANOFibsFromPriorDay { SessionType = sessionType, CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibExpansionRatio1 = fibExpansionRatio1, FibExpansionRatio2 = fibExpansionRatio2, FibExpansionRatio3 = fibExpansionRatio3, FibExpansionRatio4 = fibExpansionRatio4, FibExpansionRatio5 = fibExpansionRatio5 }, input, ref cacheQUARANOFibsFromPriorDay);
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
