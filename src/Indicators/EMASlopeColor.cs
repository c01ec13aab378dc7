/*
 * Extends the EMA indicator so that, after the base computes each bar's value, that bar's plot
 * brush is chosen by comparing the value with the one before it. The two brushes and the on/off
 * switch are parameters, and each brush has a string twin so it survives XML save and restore.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// An EMA of Period whose line, with ColorSlope on, takes UpColor on bars where it rises and
	/// DnColor where it falls.
	/// </summary>
	public class EMASlopeColor : EMA
	{
		protected override void OnStateChange()
		{
			// Runs the base first so the values assigned below overwrite any the base sets for the
			// same members, such as Name.
			base.OnStateChange();
			if (State == State.SetDefaults)
			{
				Description	= @"EMA coloured by the direction of its slope.";
				Name		= "EMASlopeColor";
				UpColor		= Brushes.LimeGreen;
				DnColor		= Brushes.Red;
				ColorSlope	= true;
			}
		}

		protected override void OnBarUpdate()
		{
			// Lets the EMA write Value[0] before it is compared below.
			base.OnBarUpdate();
			// Bar 0 has no Value[1] to compare with. Example: 101.2 after 101.0 takes UpColor, and
			// 100.8 after 101.0 takes DnColor.
			if (!ColorSlope || CurrentBar == 0)
				return;
			// A flat bar keeps the colour of the bar before it.
			if (Value[0] > Value[1])
				PlotBrushes[0][0] = UpColor;
			else if (Value[0] < Value[1])
				PlotBrushes[0][0] = DnColor;
			else
				PlotBrushes[0][0] = PlotBrushes[0][1];
		}

		#region Properties
		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="UpColor", Description="Colour of the line where it rises", Order=1, GroupName="Parameters")]
		public Brush UpColor
		{ get; set; }

		/// <summary>
		/// The Brush property is XmlIgnore'd, so this hidden string twin is what XML saving writes
		/// and reads back.
		/// </summary>
		[Browsable(false)]
		public string UpColorSerializable
		{
			get { return Serialize.BrushToString(UpColor); }
			set { UpColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[XmlIgnore]
		[Display(Name="DnColor", Description="Colour of the line where it falls", Order=2, GroupName="Parameters")]
		public Brush DnColor
		{ get; set; }

		[Browsable(false)]
		public string DnColorSerializable
		{
			get { return Serialize.BrushToString(DnColor); }
			set { DnColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[Display(Name="ColorSlope", Description="Colour the line by its slope", Order=3, GroupName="Parameters")]
		public bool ColorSlope
		{ get; set; }
		#endregion
	}
}
