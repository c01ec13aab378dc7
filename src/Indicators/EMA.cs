#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// Exponential moving average is an indicator that shows the average value of a security's
    /// price over a period of time. When calculating a moving average, a mathematical analysis
    /// of the security's price is made over a predetermined time period or number of data points, 
    /// with more importance being placed on more recent data points than on older data points in the 
    /// period being analyzed.
    /// <para>The exponential moving average, is a specific type of moving average designed to address 
    /// some of the criticisms that sometimes arise with a simple moving average. On often 
    /// criticism involves the lack of responsiveness in the SMA when price will jump dramatically
    /// causing the average to lag. The exponential moving average attempts to address this issue.  
    /// The exponential moving average applies more weight to recent information and less 
    /// weight to past information in an attempt to more closely approximate price changes in the near term.</para>
    /// </summary>
    public class EMA : Indicator
    {
        /// <summary>
        /// Smoothing weights for the newest input and the previous average. They always sum to 1.
        /// </summary>
        private double constant1;
        private double constant2;
		
		protected override void OnStateChange()
		{
            if (State == State.SetDefaults)
            {
                Description	= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionEMA;
                Name		= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA;
                IsOverlay	= true;
                IsSuspendedWhileInactive = true;
                Period		= 14;

                AddPlot(Brushes.Goldenrod, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA);


            }
            else if (State == State.Configure)
            {
                // For example, Period 14 gives constant1 = 2/15 ≈ 0.133 and constant2 ≈ 0.867.
                // Period 1 gives constant1 = 1, so the average equals the input.
                constant1 = 2.0/(1+Period);
                constant2 = 1-(2.0/(1+Period));
            }
        }

        protected override void OnBarUpdate()
        {
            // Bar 0 has no previous value, so it is seeded with the raw input. Each later value
            // blends the new input with the previous average.
            Value[0] = CurrentBar == 0 ? Input[0] : Input[0]*constant1+constant2*Value[1];
		}
		
		
		#region Properties
        /// <summary>
        /// Gets or sets Period used for calculation.
        /// </summary>
		[Range(1, int.MaxValue), NinjaTrader.NinjaScript.NinjaScriptProperty]
        [Display(ResourceType = typeof(NinjaTrader.Custom.Resource), GroupName = "NinjaScriptParameters", Name = "Period", Order = 0)]
        public int Period
        { get; set; }
		#endregion
		

    }
}
