/*
 * Handles chart-button clicks that close the strategy's open positions. One handler exits the
 * whole long or short position under the signal name CLOSE. Four more handlers each target one
 * numbered entry group and send one exit for each of three entry signal names, using that group's
 * configured quantity. Every handler reads Position.MarketPosition at click time, so a flat
 * position sends no order. Each handler acts only when the sender is a Button.
 */
using NinjaTrader.Cbi;

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class QUARANOLorraVel : Strategy
    {
        private void btnExitTradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// The cast yields null for a sender that is not a Button, and that case skips every
			// order call.
			System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
                // An empty from-entry signal makes ExitLong apply to the entire long position
                // rather than to one named entry.
                if (Position.MarketPosition == MarketPosition.Long){
                    ExitLong("CLOSE", "");
                }
                // Only one branch can match, since a position has a single direction at a time.
                if (Position.MarketPosition == MarketPosition.Short){
                    ExitShort("CLOSE", "");
                }
            }
		}

        #region ClosePosition

        /// <summary>
        /// Exits entry group 1 in whichever direction is open. Groups 2 to 4 below follow the same
        /// pattern with their own quantity and names.
        /// </summary>
        private void Close_1Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button != null)
            {
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    // The three exits share the signal name Close_L1, but each is tied to a
                    // different entry signal. With pEntry_1_Qty = 2, each call asks to close up to
                    // 2 from its own entry.
                    ExitLong(pEntry_1_Qty, "Close_L1", "LE1");
                    ExitLong(pEntry_1_Qty, "Close_L1", "LM_E1");
                    ExitLong(pEntry_1_Qty, "Close_L1", "TLE1");
                    // Returning here stops the short check from running after the long exits are
                    // submitted.
                    return;
                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    // Mirrors the long branch, using the short entry signal names.
                    ExitShort(pEntry_1_Qty, "Close_S1", "SE1");
                    ExitShort(pEntry_1_Qty, "Close_S1", "SM_E1");
                    ExitShort(pEntry_1_Qty, "Close_S1", "TSE1");
                }
            }
        }

        /// <summary>
        /// Same as Close_1Click for entry group 2, using pEntry_2_Qty and the Close_L2 and Close_S2
        /// exit names.
        /// </summary>
        private void Close_2Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button != null)
            {
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    ExitLong(pEntry_2_Qty, "Close_L2", "LE2");
                    ExitLong(pEntry_2_Qty, "Close_L2", "LM_E2");
                    ExitLong(pEntry_2_Qty, "Close_L2", "TLE2");
                    return;
                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    ExitShort(pEntry_2_Qty, "Close_S2", "SE2");
                    ExitShort(pEntry_2_Qty, "Close_S2", "SM_E2");
                    ExitShort(pEntry_2_Qty, "Close_S2", "TSE2");
                }
            }
        }

        /// <summary>
        /// Same pattern for entry group 3, using pEntry_3_Qty.
        /// </summary>
        private void Close_3Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button != null)
            {
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    ExitLong(pEntry_3_Qty, "Close_L3", "LE3");
                    ExitLong(pEntry_3_Qty, "Close_L3", "LM_E3");
                    ExitLong(pEntry_3_Qty, "Close_L3", "TLE3");
                    return;
                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    ExitShort(pEntry_3_Qty, "Close_S3", "SE3");
                    ExitShort(pEntry_3_Qty, "Close_S3", "SM_E3");
                    ExitShort(pEntry_3_Qty, "Close_S3", "TSE3");
                }
            }
        }

        /// <summary>
        /// Same pattern for entry group 4, using pEntry_4_Qty.
        /// </summary>
        private void Close_4Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button != null)
            {
                if (Position.MarketPosition == MarketPosition.Long)
                {
                    ExitLong(pEntry_4_Qty, "Close_L4", "LE4");
                    ExitLong(pEntry_4_Qty, "Close_L4", "LM_E4");
                    ExitLong(pEntry_4_Qty, "Close_L4", "TLE4");
                    return;
                }
                if (Position.MarketPosition == MarketPosition.Short)
                {
                    ExitShort(pEntry_4_Qty, "Close_S4", "SE4");
                    ExitShort(pEntry_4_Qty, "Close_S4", "SM_E4");
                    ExitShort(pEntry_4_Qty, "Close_S4", "TSE4");
                }
            }
        }
        #endregion
    }
}
