#region Using declarations
using System;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class QUARANOLorraVel : Strategy
	{
		/// <summary>
		/// The bar on which each leg's limit entry was placed, so it can be cancelled once it has
		/// stood BarsAgo bars unfilled.
		/// </summary>
		private readonly int[] entryBars = new int[4];
		/// <summary>
		/// +1 after the last close up through the down trend line, -1 after the last close down
		/// through the up trend line, 0 before any break.
		/// </summary>
		private int trendLineBreak;

		#region OnBarUpdate()
		/// <summary>
		/// Runs on each bar of the primary series: it paints the background and bars, then, where
		/// the buttons, the time window and the daily limits allow, closes positions on the
		/// indicator exits and enters on the indicator signals. The stops and targets set in
		/// OnMarketData and OnExecutionUpdate take over once an entry fills.
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (BarsInProgress != 0 || CurrentBar < BarsRequiredToTrade)
				return;

			currentbartime = Time[0];
			// The daily P&L limits count from the closed profit at the session's start.
			if (Bars.IsFirstBarOfSession)
			{
				priorTradesCumProfit = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit;
				EquityOkayToTrade = true;
			}

			if (ClosedThrough(TWSTtrendLiner1.DownTrendLine, true))
				trendLineBreak = 1;
			else if (ClosedThrough(TWSTtrendLiner1.UpTrendLine, false))
				trendLineBreak = -1;

			PaintChart();

			if (State == State.Historical && !Historicla)
				return;

			CancelStaleEntries();
			if (indiExitOn || Historicla)
				IndicatorExits();

			bool auto = autoTradingOn || Historicla;
			bool canEnter = EquityOkayToTrade && InTradingTime() && auto;
			bool longOk = canEnter && Long && (longEntriesOn || Historicla);
			bool shortOk = canEnter && Short && (shortEntriesOn || Historicla);
			if (longOk || shortOk)
				EnterOnSignals(longOk, shortOk);
		}
		#endregion

		/// <summary>The background by the EMAs, the trend-line breaks or HACO, and the bars by the stochastic.</summary>
		private void PaintChart()
		{
			if (USE_EMA_Option && BG_COLOR)
				BackBrushAll = QuaranoEMA1[0] >= QuaranoEMA2[0] ? PanelColorRising : PanelColorFalling;
			if ((entries || TRENDxite) && trendLineBreak != 0)
				BackBrushAll = trendLineBreak > 0 ? PanelColorRising_2 : PanelColorFalling_2;
			if (!USE_EMA_Option && (HACO123 || HACO_Exit))
				BackBrushAll = TWSTHACO1.Haco[0] > 0 ? PanelColorRising_3 : PanelColorFalling_3;
			if (!USE_EMA_Option && PRMExit_mTWSTsuperTrend1)
				BarBrush = mQUARANOStochastic1.PremierLine[0] > 0 ? BarColorUp : BarColorDown;

			if (TIME_ON_OFFT && ((TIME && ReachedNow(STOPTIME)) || (TIME_2 && ReachedNow(STOPTIME_2))))
				Draw.VerticalLine(this, "StopTimeVertLine", 0, System.Windows.Media.Brushes.Red);
		}

		/// <summary>True on the first bar at or after the given time of day.</summary>
		private bool ReachedNow(DateTime time)
		{
			return ToTime(Time[0]) >= ToTime(time) && (ToTime(Time[1]) < ToTime(time) || Bars.IsFirstBarOfSession);
		}

		/// <summary>With the time filter on, entries need the bar inside an enabled trading window.</summary>
		private bool InTradingTime()
		{
			if (!TIME_ON_OFFT || (!TIME && !TIME_2))
				return true;
			int now = ToTime(Time[0]);
			return (TIME && now >= ToTime(STARTTIME) && now < ToTime(STOPTIME))
				|| (TIME_2 && now >= ToTime(STARTTIME_2) && now < ToTime(STOPTIME_2));
		}

		/// <summary>True where the SuperTrend is in its up trend barsAgo bars back.</summary>
		private bool SuperTrendUp(int barsAgo)
		{
			return mTWSTsuperTrend1.UpTrend.IsValidDataPoint(barsAgo);
		}

		/// <summary>+1 while the filter line rises (its blue part), -1 while it falls.</summary>
		private int FilterLineSide(int barsAgo)
		{
			return mTWSTfilterLine1.Rising.IsValidDataPoint(barsAgo) ? 1 : -1;
		}

		private void EnterOnSignals(bool longOk, bool shortOk)
		{
			if (USE_EMA_Option)
			{
				// The EMA option switches every other filter off.
				if (EMA_Entry && longOk && CrossAbove(QuaranoEMA1, QuaranoEMA2, 1))
					EnterLegs(true, "LE", "");
				else if (EMA_Entry && shortOk && CrossBelow(QuaranoEMA1, QuaranoEMA2, 1))
					EnterLegs(false, "SE", "");
				return;
			}

			bool up = SuperTrendUp(0), turned = up != SuperTrendUp(1);
			if (turned && up && longOk && FiltersAgree(1))
				EnterLegs(true, "LE", "");
			else if (turned && !up && shortOk && FiltersAgree(-1))
				EnterLegs(false, "SE", "");

			if (entries && up && longOk && ClosedThrough(TWSTtrendLiner1.DownTrendLine, true))
				EnterLegs(true, "TLE", "");
			else if (entries && !up && shortOk && ClosedThrough(TWSTtrendLiner1.UpTrendLine, false))
				EnterLegs(false, "TSE", "");

			if (HighLow_entry && longOk && Close[0] > AreaTop(0) && Close[1] <= AreaTop(1))
				EnterLegs(true, "LE", "H");
			else if (HighLow_entry && shortOk && Close[0] < AreaBottom(0) && Close[1] >= AreaBottom(1))
				EnterLegs(false, "SE", "H");
		}

		/// <summary>Each entry filter that is on must agree with the side: +1 long, -1 short.</summary>
		private bool FiltersAgree(int side)
		{
			return (!PRM_Stochastiic || Math.Sign(mQUARANOStochastic1.PremierLine[0]) == side)
				&& (!BR_Filter_line || FilterLineSide(0) == side)
				&& (!Use_Channel || Math.Sign(QUARANO123DonchianChannel1.Trend[0]) == side)
				&& (!HACO123 || Math.Sign(TWSTHACO1.Haco[0]) == side)
				&& (!useOR || (BamaOpeningRange1.OpeningRangeHigh.IsValidDataPoint(0)
					&& (side > 0 ? Close[0] > BamaOpeningRange1.OpeningRangeHigh[0] : Close[0] < BamaOpeningRange1.OpeningRangeLow[0])));
		}

		private double AreaTop(int barsAgo)
		{
			return Math.Max(QUARANO_HighLow_AreaSuperTrend1.SenkouSpanA[barsAgo], QUARANO_HighLow_AreaSuperTrend1.SenkouSpanB[barsAgo]);
		}

		private double AreaBottom(int barsAgo)
		{
			return Math.Min(QUARANO_HighLow_AreaSuperTrend1.SenkouSpanA[barsAgo], QUARANO_HighLow_AreaSuperTrend1.SenkouSpanB[barsAgo]);
		}

		/// <summary>
		/// Enters legs 1 to Entries under prefix + leg + suffix (LE1, TSE2, LE3H...), each with a
		/// quantity above 0: at market, or by a limit the leg's offset away from the close.
		/// </summary>
		private void EnterLegs(bool isLong, string prefix, string suffix)
		{
			int[] quantities = { pEntry_1_Qty, pEntry_2_Qty, pEntry_3_Qty, pEntry_4_Qty };
			double[] offsets = { pEntryOffset_Ticks, bEntryOffset_Ticks, cEntryOffset_Ticks, eEntryOffset_Ticks };
			for (int leg = 0; leg < Math.Min(Entries, 4); leg++)
			{
				if (quantities[leg] <= 0)
					continue;
				string name = prefix + (leg + 1) + suffix;
				if (pEntryOrder_Type == vQUARANOLorraVel_EntryOrder_Type.Market)
				{
					if (isLong)
						EnterLong(quantities[leg], name);
					else
						EnterShort(quantities[leg], name);
					continue;
				}
				Order order = isLong
					? EnterLongLimit(0, true, quantities[leg], Close[0] - offsets[leg] * TickSize, name)
					: EnterShortLimit(0, true, quantities[leg], Close[0] + offsets[leg] * TickSize, name);
				entryBars[leg] = CurrentBar;
				switch (leg)
				{
					case 0: entryOrder = order; break;
					case 1: entryOrder2 = order; break;
					case 2: entryOrder3 = order; break;
					default: entryOrder4 = order; break;
				}
			}
		}

		/// <summary>Cancels each leg's limit entry that has stood BarsAgo bars unfilled.</summary>
		private void CancelStaleEntries()
		{
			Order[] orders = { entryOrder, entryOrder2, entryOrder3, entryOrder4 };
			for (int leg = 0; leg < orders.Length; leg++)
				if (orders[leg] != null && (orders[leg].OrderState == OrderState.Working || orders[leg].OrderState == OrderState.Accepted)
					&& CurrentBar - entryBars[leg] >= BarsAgo)
					CancelOrder(orders[leg]);
		}

		/// <summary>Each exit that is on closes the whole side, under a name that says why.</summary>
		private void IndicatorExits()
		{
			bool isLong = Position.MarketPosition == MarketPosition.Long;
			bool isShort = Position.MarketPosition == MarketPosition.Short;
			if (!isLong && !isShort)
				return;

			if (USE_EMA_Option)
			{
				if (EMA_Exit)
					ExitSide(isLong, isLong ? CrossBelow(QuaranoEMA1, QuaranoEMA2, 1) : CrossAbove(QuaranoEMA1, QuaranoEMA2, 1), "EMA_Exit");
			}
			else
			{
				int side = isLong ? 1 : -1;
				double premier = mQUARANOStochastic1.PremierLine[0];
				if (SuperTrend_Exit)
					ExitSide(isLong, SuperTrendUp(0) != isLong && SuperTrendUp(1) == isLong, "SuperTrend_Exit");
				if (PRMExit || PRMExit_mTWSTsuperTrend1)
					ExitSide(isLong, isLong ? premier < EXIT_LEVEL : premier > -EXIT_LEVEL, "PRM_Exit");
				if (BRExite)
					ExitSide(isLong, FilterLineSide(0) == -side && FilterLineSide(1) == side, "BR_Exit");
				if (Use_Channel_Exit)
					ExitSide(isLong, TurnedAgainst(QUARANO123DonchianChannel1.Trend, side), "Channel_Exit");
				if (HACO_Exit)
					ExitSide(isLong, TurnedAgainst(TWSTHACO1.Haco, side), "HACO_Exit");
				if (HighLow_Exit)
					ExitSide(isLong, isLong ? Close[0] < AreaTop(0) : Close[0] > AreaBottom(0), "HighLow_Exit");
				if (useOR_Exit && BamaOpeningRange1.OpeningRangeHigh.IsValidDataPoint(0))
					ExitSide(isLong, isLong ? Close[0] < BamaOpeningRange1.OpeningRangeLow[0] : Close[0] > BamaOpeningRange1.OpeningRangeHigh[0], "OR_Exit");
			}
			if (TRENDxite)
				ExitSide(isLong, isLong ? ClosedThrough(TWSTtrendLiner1.UpTrendLine, false) : ClosedThrough(TWSTtrendLiner1.DownTrendLine, true), "Trend_Exit");
		}

		/// <summary>
		/// True on the bar the close crosses a trend line, up or down. A line has no value before
		/// it forms or after it breaks, so both bars must hold one.
		/// </summary>
		private bool ClosedThrough(Series<double> line, bool upward)
		{
			if (!line.IsValidDataPoint(0) || !line.IsValidDataPoint(1))
				return false;
			return upward ? CrossAbove(Close, line, 1) : CrossBelow(Close, line, 1);
		}

		/// <summary>True on the bar a +1 / -1 state turns from the position's side to the other.</summary>
		private static bool TurnedAgainst(ISeries<double> state, int side)
		{
			return Math.Sign(state[0]) == -side && Math.Sign(state[1]) == side;
		}

		private void ExitSide(bool isLong, bool signal, string why)
		{
			if (!signal)
				return;
			if (isLong)
				ExitLong("LX_" + why, "");
			else
				ExitShort("SX_" + why, "");
		}
	}
}
