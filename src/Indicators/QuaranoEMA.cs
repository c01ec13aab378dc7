#region Using declarations
using System.ComponentModel.DataAnnotations;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The EMA under the name the quaranoEMA strategy uses, with its one parameter named Fast.
	/// </summary>
	public class QuaranoEMA : EMA
	{
		protected override void OnStateChange()
		{
			base.OnStateChange();
			if (State == State.SetDefaults)
			{
				Description	= @"Exponential moving average of the input over Fast bars.";
				Name		= "QuaranoEMA";
			}
		}

		#region Properties
		// Fast is EMA's Period under this indicator's own name, so EMA's calculation reads it.
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(Name="Fast", Description="Numbers of bars used for calculations", Order=1, GroupName="Parameters")]
		public int Fast
		{
			get { return Period; }
			set { Period = value; }
		}
		#endregion
	}
}
