// Stands in for NinjaTrader 8: the bar data types of NinjaTrader.Data and the add-on base.
namespace NinjaTrader.Data
{
	public enum MarketDataType { Last }

	public class MarketDataEventArgs
	{
		public MarketDataType MarketDataType { get; set; }
		public double Price { get; set; }
		public double Bid { get; set; }
		public double Ask { get; set; }
		public long Volume { get; set; }
		public System.DateTime Time { get; set; }
	}
	public enum BarsPeriodType { Day }

	public class Bars
	{
		public int Count { get; set; }
		public bool IsFirstBarOfSession { get; set; }
	}
}

namespace NinjaTrader.NinjaScript.AddOns
{
	public abstract class AddOnBase { }
}

namespace NinjaTrader.Data
{
	/// <summary>A trading-hours template, such as an OrderFlowVWAP's session.</summary>
	public class TradingHours { }
}
