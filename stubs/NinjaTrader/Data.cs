// Stands in for NinjaTrader 8: the bar data types of NinjaTrader.Data and the add-on base.
namespace NinjaTrader.Data
{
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
