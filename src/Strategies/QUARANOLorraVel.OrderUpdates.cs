/*
 * Tracks today's profit and which order holds each of four entry stages. Account updates recompute
 * RealizedPnL from trades entered on the current bar's date. Order updates sort each order by name
 * into one of four entry slots, and clear a slot and its fill count when that order is cancelled
 * with nothing filled.
 */
namespace NinjaTrader.NinjaScript.Strategies {
    using NinjaTrader.Cbi;

    public partial class QUARANOLorraVel : Strategy {
        protected override void OnAccountItemUpdate(Account account, AccountItem accountItem, double value) {
            if (accountItem == AccountItem.RealizedProfitLoss) {
                // Until any trade exists, the value is the open position's unrealized profit in
                // currency; once a trade exists it is replaced by the sum below.
                this.RealizedPnL = this.Position.GetUnrealizedProfitLoss(PerformanceUnit.Currency);
                if (this.SystemPerformance.AllTrades.Count > 0) {
                    this.RealizedPnL = 0;
                    foreach (Trade trade in this.SystemPerformance.AllTrades) {
                        // Only trades whose entry falls on the current bar's calendar date count,
                        // so a trade entered the day before is left out; for example, today's
                        // trades of 50 and -20 give 30.
                        if (trade.Entry.Time.Date == this.currentbartime.Date) {
                            this.RealizedPnL += trade.ProfitCurrency;
                        }
                    }
                }
            }
        }

        protected override void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled,
            double averageFillPrice, OrderState orderState, System.DateTime time, ErrorCode error, string nativeError) {
            // Six names, long and short variants, map to stage one; each update for them stores
            // the latest order object, whatever its state.
            if (order.Name == "LE1" || order.Name == "LM_E1" || order.Name == "TLE1" || order.Name == "SE1" || order.Name == "SM_E1" || order.Name == "TSE1") {
                this.entryOrder = order;
                // Only a cancel with nothing filled frees the slot; a partly filled cancel keeps
                // the order, and clearing a stage resets that stage's fill count.
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0) {
                    this.entryOrder = null;
                    this.sumFilled = 0;
                }
            }
            // Stages two to four repeat the same rule with their own slot and fill counter; a name
            // matching none of the 24 leaves every slot untouched.
            if (order.Name == "LE2" || order.Name == "LM_E2" || order.Name == "TLE2" || order.Name == "SE2" || order.Name == "SM_E2" || order.Name == "TSE2") {
                this.entryOrder2 = order;
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0) {
                    this.entryOrder2 = null;
                    this.sumFilled2 = 0;
                }
            }
            if (order.Name == "LE3" || order.Name == "LM_E3" || order.Name == "TLE3" || order.Name == "SE3" || order.Name == "SM_E3" || order.Name == "TSE3") {
                this.entryOrder3 = order;
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0) {
                    this.entryOrder3 = null;
                    this.sumFilled3 = 0;
                }
            }
            if (order.Name == "LE4" || order.Name == "LM_E4" || order.Name == "TLE4" || order.Name == "SE4" || order.Name == "SM_E4" || order.Name == "TSE4") {
                this.entryOrder4 = order;
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0) {
                    this.entryOrder4 = null;
                    this.sumFilled4 = 0;
                }
            }
        }
    }
}
