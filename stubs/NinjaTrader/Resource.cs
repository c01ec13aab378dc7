// Stands in for NinjaTrader 8: the platform's resource strings that the scripts name.
namespace NinjaTrader.Custom
{
	public static class Resource
	{
		public static string NinjaScriptIndicatorDescriptionEMA { get { return "The exponential moving average weights recent prices more than older ones."; } }
		public static string NinjaScriptIndicatorNameEMA { get { return "EMA"; } }
		public static string NinjaScriptParameters { get { return "Parameters"; } }
		public static string Period { get { return "Period"; } }
	}
}
