/*
 * Gives a market analyzer column a set of indicator factory methods by passing every call to one
 * private Indicator object that the column builds in its constructor. Construction copies the
 * column's IsDataSeriesRequired value into that object, sets the column as its Parent, and adds it
 * to the NinjaScripts collection under a lock. After that, the IsDataSeriesRequired property keeps
 * the two flags in step on each write. Each indicator comes as a pair of overloads: one uses the
 * column's own Input series and the other takes an explicit series. Both pass the remaining
 * arguments through unchanged and in the same order.
 */
namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	/// <summary>
	/// Computes nothing itself; its only state is the delegate Indicator, and every factory method
	/// relies on the constructor having created it.
	/// </summary>
	public class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Assigned only in the constructor. Every factory method calls through it, so a call
		/// reached while it is still null throws a NullReferenceException.
		/// </summary>
		private Indicators.Indicator indicator;
		/// <summary>
		/// Builds the delegate that makes the factory methods usable. The Indicator gets the
		/// column's current IsDataSeriesRequired value and a Parent reference back to this column
		/// before it joins the shared list.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// Locking on NinjaScripts serializes this Add with other code that locks the same
			// object. The assignment inside the Add argument stores the new instance in the field
			// first, so the field and the list hold the same object. In the object initializer,
			// the left-hand IsDataSeriesRequired is the new Indicator's member and the right-hand
			// one is this column's property, which reads the base value.
			lock (NinjaScripts)
				NinjaScripts.Add(indicator = new Indicators.Indicator { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this });
		}

		/// <summary>
		/// Browsable(false) keeps the flag out of property grids built on System.ComponentModel.
		/// The property hides the base member instead of overriding it, so the Indicator is updated
		/// only when code writes through a MarketAnalyzerColumn-typed reference. A write through a
		/// MarketAnalyzerColumnBase reference changes only the base value.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsDataSeriesRequired
		{
			// Reads the base value, so the getter works even before the field is assigned, which
			// the constructor's initializer relies on.
			get { return base.IsDataSeriesRequired; }
			// The base value is written first, so the getter reflects the change even when
			// indicator is null. The null check lets the setter run before the constructor has
			// assigned the field. Example: setting false after construction stores false both in
			// the base and in the delegate Indicator.
			set { base.IsDataSeriesRequired = value; if (indicator != null) indicator.IsDataSeriesRequired = value; }
		}

		/// <summary>
		/// Overloads without an input argument use the column's Input series. The nine int
		/// arguments are passed by position, so chopIndicatorWidth through sideWinderWidth must
		/// keep the Indicator method's parameter order. Swapping two of them still compiles and
		/// silently changes the result.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The explicit-input overload lets a caller compute the indicator on another series, such
		/// as the result of another factory method here. Whatever the Indicator call returns is
		/// handed back as is.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// The enum and width go straight through with Input placed in front. This wrapper checks
		/// nothing, so argument checks are left to the Indicator's method.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		/// <summary>
		/// The three periods and three offsets are forwarded by position. Reordering this parameter
		/// list would move values between parameters without a type error.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// Same forwarding as the Input overload, except the caller's series replaces Input as the
		/// first argument.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}

		/// <summary>
		/// Takes no settings, so the only thing this overload adds is the column's Input series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			return indicator.WisemanAwesomeOscillator(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return indicator.WisemanAwesomeOscillator(input);
		}

		/// <summary>
		/// strength and triangleOffset are both int and are passed by position after Input, so
		/// their order must match the Indicator method's.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}

		/// <summary>
		/// The two enums and sizeFilter are forwarded after Input with no defaults applied here.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}

		/// <summary>
		/// maxRange and minRange are adjacent ints passed by position. This wrapper does not
		/// enforce any relation between them, so swapped values reach the Indicator unchanged.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}

		/// <summary>
		/// tradingHoursInstance is a reference passed through as given; the column neither checks
		/// it nor substitutes a value when it is null.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// The three double multipliers keep their positional order from sD1Multiplier to
		/// sD3Multiplier, matching the Input overload.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}

		/// <summary>
		/// Two enums and two ints are interleaved here, so the enum types catch some reordering
		/// mistakes but not a swap of the two ints.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		/// <summary>
		/// Three ints are forwarded by position after Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTHACO TWSTHACO(int avg, int avgDn, int backgroundOpacity)
		{
			return indicator.TWSTHACO(Input, avg, avgDn, backgroundOpacity);
		}

		public NinjaTrader.NinjaScript.Indicators.TWSTHACO TWSTHACO(ISeries<double> input, int avg, int avgDn, int backgroundOpacity)
		{
			return indicator.TWSTHACO(input, avg, avgDn, backgroundOpacity);
		}

		/// <summary>
		/// mamaDonchianInput and mamaDonchianTrendMode are used without a namespace and the file
		/// has no using directives. They must therefore resolve from this namespace or an enclosing
		/// one.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QUARANO123DonchianChannel QUARANO123DonchianChannel(mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.QUARANO123DonchianChannel(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANO123DonchianChannel QUARANO123DonchianChannel(ISeries<double> input, mamaDonchianInput selectedInput, int period, mamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.QUARANO123DonchianChannel(input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		/// <summary>
		/// Twelve settings follow Input. Ten of them are adjacent doubles, so the retracement and
		/// expansion ratios must stay in the same positions as in the Indicator method.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.QUARANOFibsFromPriorDay(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromPriorDay QUARANOFibsFromPriorDay(ISeries<double> input, QUARANOSessionTypeFPD sessionType, QUARANOCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.QUARANOFibsFromPriorDay(input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		/// <summary>
		/// Seven ratio doubles follow calcMode in fixed positional order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.QUARANOFibsFromCurrentDay(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANOFibsFromCurrentDay QUARANOFibsFromCurrentDay(ISeries<double> input, QUARANOCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.QUARANOFibsFromCurrentDay(input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		/// <summary>
		/// Five ints are forwarded by position, so their order must match the Indicator method's.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return indicator.QUARANO_HighLow_AreaSuperTrend(Input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANO_HighLow_AreaSuperTrend QUARANO_HighLow_AreaSuperTrend(ISeries<double> input, int tenkanPeriod, int kijunPeriod, int senkouBPeriod, int senkouShift, int chikouShift)
		{
			return indicator.QUARANO_HighLow_AreaSuperTrend(input, tenkanPeriod, kijunPeriod, senkouBPeriod, senkouShift, chikouShift);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANOStochastic QUARANOStochastic(int period, int stochLength)
		{
			return indicator.QUARANOStochastic(Input, period, stochLength);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANOStochastic QUARANOStochastic(ISeries<double> input, int period, int stochLength)
		{
			return indicator.QUARANOStochastic(input, period, stochLength);
		}

		/// <summary>
		/// The four start and end settings are plain strings that this wrapper passes through
		/// without parsing. Format errors surface only in the called method.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QUARANOOpeningRange QUARANOOpeningRange(QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.QUARANOOpeningRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public NinjaTrader.NinjaScript.Indicators.QUARANOOpeningRange QUARANOOpeningRange(ISeries<double> input, QUARANOTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, QUARANOPreSessionTypeOR preSessionType, QUARANOTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.QUARANOOpeningRange(input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		/// <summary>
		/// The three bools are adjacent, so their order is the only thing tying showArrows,
		/// colorBars and playAlert to the right settings.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTsuperTrend TWSTsuperTrend(QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.TWSTsuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public NinjaTrader.NinjaScript.Indicators.TWSTsuperTrend TWSTsuperTrend(ISeries<double> input, QUARANOSuperTrendMode smode, QUARANOMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.TWSTsuperTrend(input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		/// <summary>
		/// poles and period are both int and are forwarded in that order after Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTfilterLine TWSTfilterLine(int poles, int period)
		{
			return indicator.TWSTfilterLine(Input, poles, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TWSTfilterLine TWSTfilterLine(ISeries<double> input, int poles, int period)
		{
			return indicator.TWSTfilterLine(input, poles, period);
		}

		/// <summary>
		/// Four settings follow Input; this wrapper does no range checks on the ints.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTtrendLiner TWSTtrendLiner(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.TWSTtrendLiner(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public NinjaTrader.NinjaScript.Indicators.TWSTtrendLiner TWSTtrendLiner(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.TWSTtrendLiner(input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		/// <summary>
		/// Example: QuaranoEMA(10) becomes indicator.QuaranoEMA(Input, 10).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.QuaranoEMA QuaranoEMA(int fast)
		{
			return indicator.QuaranoEMA(Input, fast);
		}

		public NinjaTrader.NinjaScript.Indicators.QuaranoEMA QuaranoEMA(ISeries<double> input, int fast)
		{
			return indicator.QuaranoEMA(input, fast);
		}

		/// <summary>
		/// Twenty-three settings follow Input, many of them adjacent ints and bools. Any edit to
		/// this list has to be mirrored in the explicit-input overload and in the Indicator
		/// method's order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTmarketProfile TWSTmarketProfile(int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return indicator.TWSTmarketProfile(Input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}

		/// <summary>
		/// Identical argument list to the Input overload, with the caller's series placed first.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.TWSTmarketProfile TWSTmarketProfile(ISeries<double> input, int eLineTransparency, int eTextDecimals, int eTextPosition, int eLineHeight, bool inclWeekendVol, System.TimeSpan openTime, double pctOfVolumeInVA, int presentMethod, int previousSessions, _TWSTdValueEnums.TWSTmarketProfile profileType, int screenMapType, int screenPercent, int screenPosition, double sessionLengthHours, bool showDailyPlots, int showEvolvingPOCs, bool showRtPOC, int slotMinHeight, int slotTransparency, int totalSlots, bool useSessTemplate, int vACalcType, bool zOrderPutBehind)
		{
			return indicator.TWSTmarketProfile(input, eLineTransparency, eTextDecimals, eTextPosition, eLineHeight, inclWeekendVol, openTime, pctOfVolumeInVA, presentMethod, previousSessions, profileType, screenMapType, screenPercent, screenPosition, sessionLengthHours, showDailyPlots, showEvolvingPOCs, showRtPOC, slotMinHeight, slotTransparency, totalSlots, useSessTemplate, vACalcType, zOrderPutBehind);
		}

		/// <summary>
		/// The two brushes are passed as references; this wrapper neither freezes nor copies them.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(Input, period, upColor, dnColor, colorSlope);
		}

		public NinjaTrader.NinjaScript.Indicators.EMASlopeColor EMASlopeColor(ISeries<double> input, int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.EMASlopeColor(input, period, upColor, dnColor, colorSlope);
		}

		/// <summary>
		/// Example: MAX(20) calls indicator.MAX(Input, 20) and returns its result.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			return indicator.MAX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}

		/// <summary>
		/// Example: MIN(20) calls indicator.MIN(Input, 20).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			return indicator.MIN(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(int period)
		{
			return indicator.TEMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(ISeries<double> input, int period)
		{
			return indicator.TEMA(input, period);
		}

		/// <summary>
		/// Note the order periodD, periodK, smooth. Passing the K period first would still compile
		/// because all three are int.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.Stochastics Stochastics(int periodD, int periodK, int smooth)
		{
			return indicator.Stochastics(Input, periodD, periodK, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.Stochastics Stochastics(ISeries<double> input, int periodD, int periodK, int smooth)
		{
			return indicator.Stochastics(input, periodD, periodK, smooth);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}

		/// <summary>
		/// Example: SMA(14) becomes indicator.SMA(Input, 14). To average another series, use the
		/// overload below with that series.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			return indicator.SMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(int period)
		{
			return indicator.TMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(ISeries<double> input, int period)
		{
			return indicator.TMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(int period)
		{
			return indicator.WMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
		{
			return indicator.WMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(int period)
		{
			return indicator.VWMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(ISeries<double> input, int period)
		{
			return indicator.VWMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(int period)
		{
			return indicator.HMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
		{
			return indicator.HMA(input, period);
		}

		/// <summary>
		/// period and volatilityPeriod are both int and are forwarded in that order.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VMA VMA(int period, int volatilityPeriod)
		{
			return indicator.VMA(Input, period, volatilityPeriod);
		}

		public NinjaTrader.NinjaScript.Indicators.VMA VMA(ISeries<double> input, int period, int volatilityPeriod)
		{
			return indicator.VMA(input, period, volatilityPeriod);
		}

		/// <summary>
		/// Only the period is forwarded, after Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.ATR ATR(int period)
		{
			return indicator.ATR(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ATR ATR(ISeries<double> input, int period)
		{
			return indicator.ATR(input, period);
		}

		/// <summary>
		/// strength is the sole setting and is forwarded after Input.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.Swing Swing(int strength)
		{
			return indicator.Swing(Input, strength);
		}

		public NinjaTrader.NinjaScript.Indicators.Swing Swing(ISeries<double> input, int strength)
		{
			return indicator.Swing(input, strength);
		}

		public NinjaTrader.NinjaScript.Indicators.CMO CMO(int period)
		{
			return indicator.CMO(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.CMO CMO(ISeries<double> input, int period)
		{
			return indicator.CMO(input, period);
		}

		/// <summary>
		/// Example: SUM(5) becomes indicator.SUM(Input, 5).
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SUM SUM(int period)
		{
			return indicator.SUM(Input, period);
		}

		/// <summary>
		/// Same as SUM(period) but on the supplied series. Like every method here, it throws
		/// NullReferenceException if indicator is null.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.SUM SUM(ISeries<double> input, int period)
		{
			return indicator.SUM(input, period);
		}
	}
}
