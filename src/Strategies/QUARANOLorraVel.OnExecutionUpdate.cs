/*
 * Turns entry fills into protective exits. For each execution, the method matches its order by
 * reference against four tracked entry orders. For the one that matches, it adds the executed
 * quantity to that entry's counter and places tick-offset stop and target exits sized to the
 * order's filled count so far. Each entry group n has its own entry field, counter, stop and
 * target references, settings and signal names ending in n, so the four groups share no state. A
 * finished entry order has its reference and counter cleared, and a fill on a group's stop or
 * target clears that group's exit references.
 */
#region Using declarations
using System;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Strategies;

#endregion


namespace NinjaTrader.NinjaScript.Strategies
{
    
	public partial class QUARANOLorraVel : Strategy
	{

    /// <summary>
    /// Runs once per execution report. Only reference equality against the class fields decides
    /// which group an execution belongs to. The price, quantity, marketPosition and time parameters
    /// are not read; every value used comes from execution and execution.Order.
    /// </summary>
    protected override void OnExecutionUpdate(NinjaTrader.Cbi.Execution execution, string executionId, double price, int quantity, NinjaTrader.Cbi.MarketPosition marketPosition, string orderId, DateTime time)
    {
			// An execution enters this block only while entryOrder still points at its order. Once
			// the release further down sets entryOrder to null, later reports for that order skip
			// this block and go on to the exit checks at the end.
			if (entryOrder != null && entryOrder == execution.Order)
			{
				// Because && binds tighter than ||, the test reads Filled, or PartFilled, or
				// Cancelled with at least one contract filled. Any other state skips both the
				// counting and the release, so entryOrder and sumFilled stay as they were.
				if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Cancelled && execution.Order.Filled > 0)
				{
					// Adds this execution's own size, while execution.Order.Filled is the order's
					// running total. The two agree once every execution of the order has been
					// counted. Example: an order for 3 fills 1 then 2, so sumFilled goes 1, 3
					// while Filled reads 1, then 3.
					sumFilled += execution.Quantity;
				
					// On a partial fill the exits are placed at once for the part already filled,
					// so that part has exits before the rest of the order fills. The size passed
					// is the cumulative execution.Order.Filled, not execution.Quantity. Each later
					// partial fill re-issues the same signal names with the larger size.
					if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.PartFilled)
					{
						// Only tick-based stops are placed here. Any other stop type
						// leaves this entry with no stop from this method.
						if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	{
								// All six calls share the same quantity test and differ only in
								// the entry signal name they exit from. An exit is tied to its
								// fromEntrySignal name, so only the call whose name matches the
								// entry actually in force has a position to act on; the others hand
								// back no order, and the reference keeps the one that did.
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LStop_#1","LE1") ?? stopOrder;
								// Long stops sit below the average fill price and short stops
								// above it, by pStopLoss_Ticks ticks. Example: AverageFillPrice
								// 4500.00, pStopLoss_Ticks 8 and TickSize 0.25 give 4498.00 for
								// the long stops and 4502.00 for the short ones.
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LT2_Stop_#1","TLE1") ?? stopOrder;
								// The leading 0 selects the primary bar series. The true argument
								// keeps the exit live until cancelled instead of expiring at the
								// end of the bar it was placed on.
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LM_Stop_#1","LM_E1") ?? stopOrder;
								// pEntry_1_Qty only gates the calls. The size sent is always the
								// entry order's filled count, whatever pEntry_1_Qty holds, and a
								// value of zero or less places no entry 1 exits at all.
								if (pEntry_1_Qty > 0)	
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "S_Stop_#1","SE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "ST2_Stop_#1","TSE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "SM_Stop_#1","SM_E1") ?? stopOrder;
				
							}
							// Targets follow their own setting, independent of the stop type. A
							// tick stop with a non-tick target places only stops here; the reverse
							// places only targets.
							if (ProfT_1_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								// Long targets sit above the average fill and short targets below
								// it. Example: AverageFillPrice 4500.00, pProfTrgt_1_Ticks 12 and
								// TickSize 0.25 give 4503.00 for the long targets and 4497.00 for
								// the short ones.
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LTarget_#1","LE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LT2_Target_#1","TLE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LM_Target_#1","LM_E1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "STarget_#1","SE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "ST2_Target_#1","TSE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "SM_Target_#1","SM_E1") ?? targetOrder;
					    }
				  } 
					else if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Filled && sumFilled == execution.Order.Filled)
					{
						// Runs only on the report that completes the order, and only when
						// sumFilled matches Filled, so the exits are set for the full size. An
						// order filled in one execution gets its only exits here. One filled in
						// pieces has them re-issued here at the final total, after the
						// partial-fill branch covered the earlier pieces.
						if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	{
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LStop_#1","LE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LT2_Stop_#1","TLE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize), "LM_Stop_#1","LM_E1") ?? stopOrder;						
								if (pEntry_1_Qty > 0)	
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "S_Stop_#1","SE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "ST2_Stop_#1","TSE1") ?? stopOrder;
								if (pEntry_1_Qty > 0)
									stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize), "SM_Stop_#1","SM_E1") ?? stopOrder;
						
							}
							// Same target placement as in the partial-fill branch, now with the
							// final Filled count as the size.
							if (ProfT_1_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LTarget_#1","LE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LT2_Target_#1","TLE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize), "LM_Target_#1","LM_E1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "STarget_#1","SE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "ST2_Target_#1","TSE1") ?? targetOrder;
								if (pEntry_1_Qty > 0)
									targetOrder = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize), "SM_Target_#1","SM_E1") ?? targetOrder;
					    }
					}
					
				  // Release needs both a state other than PartFilled and a complete count. A
				  // Filled or Cancelled report whose sum still falls short of Filled keeps the
				  // reference, so the order's remaining executions still match above. With a
				  // part-filled cancel the sum reaches Filled without a Filled report, so the
				  // reference is released with only the exits placed on earlier partial fills, if
				  // any.
				  if (execution.Order.OrderState != NinjaTrader.Cbi.OrderState.PartFilled && sumFilled == execution.Order.Filled)
				  {
				    // After this, reports for this order no longer enter the entry 1 block.
				    entryOrder = null;
				    // Each entry has its own counter; it returns to zero before the entry's next
				    // order is summed.
				    sumFilled = 0;
				  }
				}
			}
			
			// Entry 2 repeats the entry 1 flow with its own fields: entryOrder2, sumFilled2,
			// stopOrder_2 and targetOrder_2. Its stops use bStopLoss_Type and bStopLoss_Ticks, and
			// its signal names end in 2.
			if (entryOrder2 != null && entryOrder2 == execution.Order)
			{
				// Same state filter as for entry 1. A PartFilled, Filled or part-filled Cancelled
				// report is counted; anything else leaves entryOrder2 and sumFilled2 unchanged.
				if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Cancelled && execution.Order.Filled > 0)
				{
					// Entry 2 sums its executions in its own counter, so fills of the other
					// entries arriving meanwhile do not mix into it.
					sumFilled2 += execution.Quantity;
				
					// On a partial fill of entry 2, exits sized to the cumulative Filled go out
					// now. The stop distance comes from bStopLoss_Ticks rather than the entry 1
					// setting.
					if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.PartFilled)
					{ 
						// Only tick stops are placed here. Any other bStopLoss_Type leaves entry 2
						// without a stop from this method.
						if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	{
							    // Example: AverageFillPrice 100.50, bStopLoss_Ticks 4 and TickSize
							    // 0.25 give 99.50 for the long stops and 101.50 for the short
							    // ones.
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LStop_#2","LE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LT2_Stop_#2","TLE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LM_Stop_#2","LM_E2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)	
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "S_Stop_#2","SE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "ST2_Stop_#2","TSE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "SM_Stop_#2","SM_E2") ?? stopOrder_2;
				
						  }
							// When ProfT_2_Currency is Ticks, the entry 2 targets are placed
							// pProfTrgt_2_Ticks from the average fill. Any other value places no
							// targets here.
							if (ProfT_2_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LTarget_#2","LE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LT2_Target_#2","TLE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LM_Target_#2","LM_E2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "STarget_#2","SE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "ST2_Target_#2","TSE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "SM_Target_#2","SM_E2") ?? targetOrder_2;
				
					    }
				   }
				  else if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Filled && sumFilled2 == execution.Order.Filled)
				  { 
					    // The completing report re-issues the entry 2 exits at the final Filled
					    // count, once sumFilled2 has caught up with it.
					    if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	  {
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LStop_#2","LE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LT2_Stop_#2","TLE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize), "LM_Stop_#2","LM_E2") ?? stopOrder_2;				
							    if (pEntry_2_Qty > 0)	
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "S_Stop_#2","SE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "ST2_Stop_#2","TSE2") ?? stopOrder_2;
							    if (pEntry_2_Qty > 0)
								    stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize), "SM_Stop_#2","SM_E2") ?? stopOrder_2;
				
						  }
							// Targets for the completed entry 2 order, sized to its final count.
							if (ProfT_2_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LTarget_#2","LE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LT2_Target_#2","TLE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize), "LM_Target_#2","LM_E2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "STarget_#2","SE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "ST2_Target_#2","TSE2") ?? targetOrder_2;
								    if (pEntry_2_Qty > 0)
									    targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize), "SM_Target_#2","SM_E2") ?? targetOrder_2;
				
						  }
					}

				  // Entry 2's reference is released under the same rule as entry 1, and its
				  // counter is reset for its next order.
				  if (execution.Order.OrderState != NinjaTrader.Cbi.OrderState.PartFilled && sumFilled2 == execution.Order.Filled)
				  {
				   entryOrder2 = null;
				   sumFilled2 = 0;
				  }
				}
			}
			
			
			// Entry 3 follows the same flow with entryOrder3, sumFilled3, stopOrder_3 and
			// targetOrder_3. Its stops use cStopLoss_Type and cStopLoss_Ticks, its targets use
			// pProfTrgt_3_Ticks, and its signal names end in 3.
			if (entryOrder3 != null && entryOrder3 == execution.Order)
			{
				// The Cancelled branch needs Filled > 0, so a cancel with nothing filled never
				// touches sumFilled3.
				if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Cancelled && execution.Order.Filled > 0)
				{
					// The release test further down compares this sum with the order's running
					// Filled total to tell when every execution of entry 3 has been counted.
					sumFilled3 += execution.Quantity;
				
					// On a partial fill of entry 3, exits go out for the filled part so far and
					// are re-issued at the new total on each later partial fill.
					if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.PartFilled)
					{ 
						// Any cStopLoss_Type other than StopLoss_Ticks skips the entry 3 stops.
						if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	{
							    // Long stops go at AverageFillPrice minus cStopLoss_Ticks ticks
							    // and short stops at plus. With 10 ticks and a 0.5 tick size the
							    // distance is 5.0 price units.
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LStop_#3","LE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LT2_Stop_#3","TLE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LM_Stop_#3","LM_E3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)	
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "S_Stop_#3","SE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "ST2_Stop_#3","TSE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "SM_Stop_#3","SM_E3") ?? stopOrder_3;
				
						  }
							// Entry 3 targets are placed only when ProfT_3_Currency is Ticks.
							if (ProfT_3_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LTarget_#3","LE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LT2_Target_#3","TLE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LM_Target_#3","LM_E3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "STarget_#3","SE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "ST2_Target_#3","TSE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "SM_Target_#3","SM_E3") ?? targetOrder_3;
				
					    }
				   }
				  else if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Filled && sumFilled3 == execution.Order.Filled)
				  { 
					    // Full fill of entry 3 with every execution counted: the exits are set at
					    // the final size.
					    if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	  {
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LStop_#3","LE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LT2_Stop_#3","TLE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize), "LM_Stop_#3","LM_E3") ?? stopOrder_3;				
							    if (pEntry_3_Qty > 0)	
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "S_Stop_#3","SE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "ST2_Stop_#3","TSE3") ?? stopOrder_3;
							    if (pEntry_3_Qty > 0)
								    stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize), "SM_Stop_#3","SM_E3") ?? stopOrder_3;
				
						  }
							// Entry 3 targets at the final size, using the same price rule as on
							// partial fills.
							if (ProfT_3_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LTarget_#3","LE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LT2_Target_#3","TLE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize), "LM_Target_#3","LM_E3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "STarget_#3","SE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "ST2_Target_#3","TSE3") ?? targetOrder_3;
								    if (pEntry_3_Qty > 0)
									    targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize), "SM_Target_#3","SM_E3") ?? targetOrder_3;
				
						  }
					}

				  // A state other than PartFilled plus a complete count releases entry 3. A
				  // PartFilled report, or a sum still below Filled, keeps the reference so the
				  // remaining executions are still matched.
				  if (execution.Order.OrderState != NinjaTrader.Cbi.OrderState.PartFilled && sumFilled3 == execution.Order.Filled)
				  {
				   entryOrder3 = null;
				   sumFilled3 = 0;
				  }
				}
			}
			
			
			// Entry 4 repeats the flow once more. Its stops come from eStopLoss_Type and
			// eStopLoss_Ticks, its targets from ProfT_4_Currency and pProfTrgt_4_Ticks, and its
			// signal names end in 4.
			if (entryOrder4 != null && entryOrder4 == execution.Order)
			{
				// A cancel with nothing filled fails this test, so such a report neither counts
				// nor releases entryOrder4.
				if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Cancelled && execution.Order.Filled > 0)
				{
					// sumFilled4 is updated before the branches below, so the Filled branch
					// compares a sum that already includes this execution.
					sumFilled4 += execution.Quantity;
				
					// On a partial fill of entry 4 the exits are sized to execution.Order.Filled,
					// so each new piece re-issues them at the larger total.
					if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.PartFilled)
				  {
						// Tick stops only; any other eStopLoss_Type value leaves entry 4 without a
						// stop from here.
						if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	{
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LStop_#4","LE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LT2_Stop_#4","TLE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LM_Stop_#4","LM_E4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)	
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "S_Stop_#4","SE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "ST2_Stop_#4","TSE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "SM_Stop_#4","SM_E4") ?? stopOrder_4;
				
						  }
							if (ProfT_4_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LTarget_#4","LE4") ?? targetOrder_4;
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LT2_Target_#4","TLE4") ?? targetOrder_4;
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LM_Target_#4","LM_E4") ?? targetOrder_4;
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "STarget_#4","SE4") ?? targetOrder_4;
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "ST2_Target_#4","TSE4") ?? targetOrder_4;
							    if (pEntry_4_Qty > 0)
								    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "SM_Target_#4","SM_E4") ?? targetOrder_4;
				
					    }
					 } 
					else if (execution.Order.OrderState == NinjaTrader.Cbi.OrderState.Filled && sumFilled4 == execution.Order.Filled)
					{
						// Completing report for entry 4: the stops are re-issued at the final
						// Filled count.
						if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
			    	  {
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LStop_#4","LE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LT2_Stop_#4","TLE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize), "LM_Stop_#4","LM_E4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)	
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "S_Stop_#4","SE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "ST2_Stop_#4","TSE4") ?? stopOrder_4;
							    if (pEntry_4_Qty > 0)
								    stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize), "SM_Stop_#4","SM_E4") ?? stopOrder_4;
				
						  }
							// Entry 4 targets at the completed size.
							if (ProfT_4_Currency == vQUARANOLorraVel_ProfTrgt_Type.Ticks)
							{
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LTarget_#4","LE4") ?? targetOrder_4;
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LT2_Target_#4","TLE4") ?? targetOrder_4;
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize), "LM_Target_#4","LM_E4") ?? targetOrder_4;
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "STarget_#4","SE4") ?? targetOrder_4;
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "ST2_Target_#4","TSE4") ?? targetOrder_4;
								    if (pEntry_4_Qty > 0)
									    targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize), "SM_Target_#4","SM_E4") ?? targetOrder_4;
				
						  }
					}

				  // Releases entry 4 and resets its counter under the same rule as the other
				  // entries.
				  if (execution.Order.OrderState != NinjaTrader.Cbi.OrderState.PartFilled && sumFilled4 == execution.Order.Filled)
				  {
				   entryOrder4 = null;
				   sumFilled4 = 0;
				  }
				}
			}

				
				// Handles group 1's exits. When stopOrder or targetOrder reports an execution,
				// both references are cleared together, whichever leg filled. The entry blocks
				// above only ever overwrite these fields, so this is where they return to null.
				// After that, if no call on the next entry returns an order, the ?? fallback
				// leaves them null rather than holding an old exit.
				if ((stopOrder != null && execution.Order == stopOrder) || (targetOrder != null && execution.Order == targetOrder))
	    	{
	    		// A partial exit fill also clears both references, so later executions of that
	    		// same exit order no longer match here.
	    		if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
					{
					  // Nulling only drops the references; this method does not cancel or change
					  // any order.
					  stopOrder = null;
	    	    targetOrder = null;
					}
				}
				
				// Group 2's exits are cleared the same way, independent of the other groups.
				if ((stopOrder_2 != null && execution.Order == stopOrder_2) || (targetOrder_2 != null && execution.Order == targetOrder_2))
	    	{
	    		if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
					{
					  stopOrder_2 = null;
	    	    targetOrder_2 = null;
					}
				}
				// Group 3: a fill on either stopOrder_3 or targetOrder_3 clears both.
				if ((stopOrder_3 != null && execution.Order == stopOrder_3) || (targetOrder_3 != null && execution.Order == targetOrder_3))
	    	{
	    		if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
					{
					  stopOrder_3 = null;
	    	    targetOrder_3 = null;
					}
				}
				// Group 4 is the last of the four exit checks. Each check reads and clears only
				// its own pair of fields, so their order does not change the outcome.
				if ((stopOrder_4 != null && execution.Order == stopOrder_4) || (targetOrder_4 != null && execution.Order == targetOrder_4))
	    	{
	    		// Filled or PartFilled clears stopOrder_4 and targetOrder_4. Any other state
	    		// reported for these orders leaves them set.
	    		if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
					{
					  stopOrder_4 = null;
	    	    targetOrder_4 = null;
					}
				}
			
			
		}
	}
	
	
}
