// Stands in for NinjaTrader 8: trading types of the NinjaTrader.Cbi namespace.
namespace NinjaTrader.Cbi
{
	public enum MarketPosition { Flat, Long, Short }
	public enum TimeInForce { Day, Gtc }

	public class Position
	{
		public MarketPosition MarketPosition { get; set; }
		public int Quantity { get; set; }
		public double AveragePrice { get; set; }
	}

	public class Order
	{
		public string Name { get; set; }
	}
}
