// Stands in for NinjaTrader 8: trading types of the NinjaTrader.Cbi namespace.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Cbi
{
	public enum MarketPosition { Flat, Long, Short }
	public enum TimeInForce { Gtc }
	public enum OrderState { Accepted, Working, PartFilled, Filled, Cancelled }
	public enum ErrorCode { }
	public enum AccountItem { RealizedProfitLoss }
	public enum PerformanceUnit { Currency }

	public class Position
	{
		public MarketPosition MarketPosition { get; set; }
		public int Quantity { get; set; }
		public double AveragePrice { get; set; }
		/// <summary>The open profit of the position; the stand-in has no prices to value it at.</summary>
		public double GetUnrealizedProfitLoss(PerformanceUnit unit) { return 0; }
	}

	public class Order
	{
		public string Name { get; set; }
		public OrderState OrderState { get; set; }
		public int Filled { get; set; }
		public double AverageFillPrice { get; set; }
	}

	public class Execution
	{
		public Order Order { get; set; }
		public int Quantity { get; set; }
		public DateTime Time { get; set; }
	}

	public class Trade
	{
		public Execution Entry { get; set; }
		public double ProfitCurrency { get; set; }
	}

	public class TradesPerformanceValues
	{
		public double CumProfit { get; set; }
	}

	public class TradesPerformance
	{
		public TradesPerformanceValues Currency { get; } = new TradesPerformanceValues();
	}

	public class TradeCollection : List<Trade>
	{
		public TradesPerformance TradesPerformance { get; } = new TradesPerformance();
	}

	/// <summary>The strategy's closed trades as the platform records them.</summary>
	public class SystemPerformance
	{
		public TradeCollection AllTrades { get; } = new TradeCollection();
	}

	public class Account { }
}
