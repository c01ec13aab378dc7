/*
 * Moves the protective stops of each entry signal to one tick past the average entry price when a
 * chart button is clicked. While no position is open, it instead puts each signal's stop back at
 * its configured distance. Four stop settings, read through the fields prefixed p, b, c and e,
 * each govern a numbered family of three long and three short signal names; for example, group 1
 * covers LE1, LM_E1, TLE1, SE1, SM_E1 and TSE1. The handler runs thirty-two blocks in a fixed
 * order: by stop type, then by side, then by setting. Every change goes through SetStopLoss keyed
 * by signal name, so the new value applies to stops tied to that entry name.
 */
#region Using declarations



using NinjaTrader.Cbi;

using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.AddOns;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using SharpDX.Direct2D1;
using System.Data.OleDb;
using SharpDX;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using System.Net.Mail; 
#endregion
// This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class QUARANOLorraVel : Strategy
    {
        #region Break-even button
        /// <summary>
        /// Click handler whose RoutedEventArgs signature fits a WPF Button.Click subscription. It
        /// changes only stop settings and returns nothing, so a click while the market sits inside
        /// the one-tick threshold has no effect on open stops. Each setting's type equals one enum
        /// value at a time, so per setting at most one long block and one short block can pass the
        /// type test. Because the position is flat, long or short, a click either runs the flat
        /// resets for both sides or runs the moves for the one open side.
        /// </summary>
        private void BEvenStopClick(object sender, RoutedEventArgs e)
        {
            // The cast yields null when sender is not a Button, for instance when the handler is
            // called directly with a null sender. In that case the flat resets below still run,
            // but every break-even move is skipped, because each move is nested under a btn null
            // check.
            System.Windows.Controls.Button btn = sender as System.Windows.Controls.Button;
           // Tick type, long signals of group 1. The long and short halves of every type are
           // separate blocks, so this test is repeated later for SE1, SM_E1 and TSE1.
           if (pStopLoss_Type   == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                // Flat: no break-even is possible, so the stop for each long name is set as a
                // distance from its future fill. This replaces any fixed price a previous click
                // left on that name.
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    // SetStopLoss binds to one entry signal name, so each of the three long names
                    // of the group needs its own call to carry the same pStopLoss_Ticks distance.
                    SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                }
                // Long: the stop rises to average price plus one tick, but only when the current
                // bar's median, (High + Low) / 2, is strictly above that level. Example with
                // TickSize 0.25 and an average price of 4000.00: the level is 4000.25. A median of
                // 4000.50 moves all three stops to 4000.25, while a median of exactly 4000.25
                // leaves them where they are.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    // btn is checked only inside the position test, so the flat reset above never
                    // depends on the sender.
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            // CalculationMode.Price makes the value an absolute price rather than
                            // a distance, so LE1, LM_E1 and TLE1 all get the same level whatever
                            // each one's own fill was. The false argument submits a real stop
                            // order rather than a simulated one.
                            SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }
            }

            // Group 2 follows bStopLoss_Type and bStopLoss_Ticks. Whether the group 1 block ran
            // has no bearing here, so several settings may share a type and all of them act on the
            // same click.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    // Flat reset for LE2, LM_E2 and TLE2 by bStopLoss_Ticks ticks. Any earlier
                    // break-even price for these names is replaced.
                    SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                // The break-even level comes from the position-wide average price, not from the
                // fill of LE2, LM_E2 or TLE2. When several groups were filled at different prices,
                // all of them move to the same level.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            // Same one-tick offset as group 1. With TickSize 1 and an average of
                            // 150, the stop becomes 151, and that is only reached when the median
                            // is above 151.
                            SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }


            }
            // Group 3 reads cStopLoss_Type and cStopLoss_Ticks. The distance is passed through as
            // is, with no range check in this handler.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                // The strict median test is repeated for each group. One click with the median
                // just above the level therefore moves every group whose setting is tick based,
                // and none of the others.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            // Stops for LE3, LM_E3 and TLE3 are changed in that order. Each call
                            // stands alone, so a failure on one name does not undo the others.
                            SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }


            }
            // Group 4 of the tick type reads eStopLoss_Type and eStopLoss_Ticks and governs LE4,
            // LM_E4 and TLE4.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                // The long test for group 4 is the same as the three above. Groups differ only in
                // which setting is tested and which names are touched.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }
            }
            // The short half of the tick type starts here and repeats groups 1 to 4 for the SE,
            // SM_E and TSE names. On a flat click these resets run in addition to the long ones
            // above, so names on both sides return to their configured distance.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    // Short entries of group 1 share pStopLoss_Ticks with the long entries. One
                    // setting therefore controls both directions.
                    SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);

                }
                // Short: the stop falls to average price minus one tick only while the median is
                // strictly below that level. Example with TickSize 0.25 and an average of 4000.00:
                // the level is 3999.75. A median of 3999.50 moves SE1, SM_E1 and TSE1 to 3999.75,
                // while a median of 3999.75 or higher changes nothing.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            // For a short the new stop sits above the market. The median check
                            // ensures the chosen level is above the current bar's midpoint when
                            // the price is set.
                            SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 2 short names, tick type. The setting and the distance are the same ones used
            // for the LE2 family.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                // The subtraction mirrors the long case. With TickSize 1 and an average of 150,
                // the stop is set to 149 only when the median is below 149.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 3 short names under the tick type, driven by cStopLoss_Type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                // This is reached only while the position is short. A long position leaves all
                // short names untouched on this click.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }
                }
            }
            // Group 4 short names under the tick type, using eStopLoss_Ticks for the flat reset.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Ticks)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                // Last tick-type block. After it, the same thirty-two-block pattern begins again
                // for the pip type.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Pip type, group 1 longs. The flat reset uses CalculationMode.Pips with
            // pStopLoss_Ticks as the count, so the same number is read as pips instead of ticks.
            // The break-even move is the same as for the tick type and still steps exactly one
            // tick, not one pip.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    // In Pips mode the platform converts the count to a price offset using the
                    // instrument's pip size rather than TickSize.
                    SetStopLoss("LE1", CalculationMode.Pips, pStopLoss_Ticks, false);
                    SetStopLoss("LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
                    SetStopLoss("TLE1", CalculationMode.Pips, pStopLoss_Ticks, false);
                }
                // A long with a pip-type setting reaches the same break-even level as a long with
                // a tick-type setting: average plus one tick, gated on the median.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }
            }

            // Group 2 longs under the pip type. bStopLoss_Ticks supplies the pip count.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE2", CalculationMode.Pips, bStopLoss_Ticks, false);
                    SetStopLoss("LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
                    SetStopLoss("TLE2", CalculationMode.Pips, bStopLoss_Ticks, false);

                }
                // The btn and median conditions are checked again here, even though they may
                // already have passed in an earlier block. Each block reads Position and Median
                // afresh.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }


            }
            // Group 3 longs under the pip type, counted by cStopLoss_Ticks.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE3", CalculationMode.Pips, cStopLoss_Ticks, false);
                    SetStopLoss("LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
                    SetStopLoss("TLE3", CalculationMode.Pips, cStopLoss_Ticks, false);

                }
                // The strict greater-than test keeps the stop below the bar's median. An equal
                // value is not enough to trigger the move.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }


            }
            // Group 4 longs under the pip type, counted by eStopLoss_Ticks.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE4", CalculationMode.Pips, eStopLoss_Ticks, false);
                    SetStopLoss("LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
                    SetStopLoss("TLE4", CalculationMode.Pips, eStopLoss_Ticks, false);

                }
                // The break-even level is the same price for all four groups, because each group
                // takes it from Position.AveragePrice.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }
            }
            // Pip type, group 1 shorts. The flat reset counts pStopLoss_Ticks in pips for SE1,
            // SM_E1 and TSE1.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE1", CalculationMode.Pips, pStopLoss_Ticks, false);
                    SetStopLoss("SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
                    SetStopLoss("TSE1", CalculationMode.Pips, pStopLoss_Ticks, false);

                }
                // Short break-even with a pip-type setting still offsets by TickSize, not by the
                // pip size used in the flat reset.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 2 shorts under the pip type.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE2", CalculationMode.Pips, bStopLoss_Ticks, false);
                    SetStopLoss("SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
                    SetStopLoss("TSE2", CalculationMode.Pips, bStopLoss_Ticks, false);

                }
                // Skipped entirely while flat or long, because the position test fails before btn
                // or the median are read.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 3 shorts under the pip type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE3", CalculationMode.Pips, cStopLoss_Ticks, false);
                    SetStopLoss("SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
                    SetStopLoss("TSE3", CalculationMode.Pips, cStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }
                }
            }
            // Group 4 shorts under the pip type. This is the last pip block before the bar-trail
            // type.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.StopLoss_Pips)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE4", CalculationMode.Pips, eStopLoss_Ticks, false);
                    SetStopLoss("SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
                    SetStopLoss("TSE4", CalculationMode.Pips, eStopLoss_Ticks, false);

                }
                // Same mirrored threshold: the median must be strictly below average minus one
                // tick.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // TrailStop_by_Bar type: this handler applies no trailing of its own. It uses the same
            // flat reset in ticks and the same one-tick break-even move as the tick type. A later
            // SetStopLoss call for the same signal name replaces the level set here.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    // The flat reset for the bar-trail type uses CalculationMode.Ticks, not Pips,
                    // with the group's own distance.
                    SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }
            }

            // Group 2 longs under the bar-trail type.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                // A long with a bar-trail setting can be moved to break-even by the button exactly
                // like any other type.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }


            }
            // Group 3 longs under the bar-trail type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }


            }
            // Group 4 longs under the bar-trail type.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }
            }
            // Bar-trail type, group 1 shorts. While flat, the three short names return to
            // pStopLoss_Ticks ticks.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);

                }
                // The short move sets a fixed price. Any bar-by-bar trailing elsewhere for these
                // names would be replaced by this level until it is changed again.
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 2 shorts under the bar-trail type.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 3 shorts under the bar-trail type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }
                }
            }
            // Group 4 shorts under the bar-trail type. After this block the BreakEven_Stop type
            // repeats the same pattern.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.TrailStop_by_Bar)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }
            // BreakEven_Stop type: treated like the tick type, with a tick-distance reset while
            // flat and a one-tick break-even move when the median clears the level.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                }
                // The button acts even when the setting is already BreakEven_Stop. The move uses
                // the same strict median test, so clicking before price has cleared the level does
                // nothing.
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }
            }

            // Group 2 longs under the break-even type.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }


            }

            // Group 3 longs under the break-even type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }
                }


            }
            // Group 4 longs under the break-even type.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    if (btn != null)
                        if (Median[0] > Position.AveragePrice + (1 * TickSize))
                        {
                            SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                            SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + (1 * TickSize), false);
                        }

                }
            }
            // Break-even type, group 1 shorts.
            if (pStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
                    SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 2 shorts under the break-even type.
            if (bStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
                    SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }

            // Group 3 shorts under the break-even type.
            if (cStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
                    SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1 * TickSize))
                        {
                            SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }
                }
            }
            // Group 4 shorts under the break-even type. This is the final block of the handler.
            if (eStopLoss_Type == vQUARANOLorraVel_StopLoss_Type.BreakEven_Stop)
            {

                // Only this last block chains its short test with else if. A position cannot be
                // flat and short at the same time, so the outcome matches the separate if tests
                // used in every other block.
                if (Position.MarketPosition == MarketPosition.Flat)
                {
                    SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
                    SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

                }
                else if (Position.MarketPosition == MarketPosition.Short)
                {
                    // Same conditions as every other short block: a Button sender, and a median
                    // strictly below average minus one tick.
                    if (btn != null)
                        if (Median[0] < Position.AveragePrice - (1* TickSize))
                        {
                            // With TickSize 0.5 and an average of 100.0, SE4, SM_E4 and TSE4 move
                            // to 99.5, provided the median is 99.0 or lower.
                            SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                            SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - (1 * TickSize), false);
                        }

                }
            }
        }
        #endregion
    }
}
