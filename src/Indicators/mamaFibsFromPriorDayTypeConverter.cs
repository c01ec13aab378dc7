/*
 * Hides dependent indicator settings in the property grid based on other settings of the same
 * indicator. GetProperties reads the session type and each display toggle from the indicator
 * instance, then rebuilds the descriptor list. Descriptors whose controlling toggle is off are
 * wrapped with a non-browsable attribute, and every other descriptor passes through unchanged.
 * Because the toggles are read on each call, the visible set follows the indicator's current
 * values whenever the grid asks again.
 */
using System;
using System.ComponentModel;

using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;


namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Type converter for the indicator that decides which of its properties the grid lists.
	/// </summary>
	public class mamaFibsFromPriorDayTypeConverter :IndicatorBaseConverter
	{
		/// <summary>
		/// Returning true makes the grid call GetProperties below instead of showing no
		/// sub-properties.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Uses the base converter's descriptors when it supports them, otherwise falls back to
			// plain reflection over the instance with the same attribute filter.
			PropertyDescriptorCollection propertyDescriptorCollection = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
			// The cast throws if the converter is attached to any other type, so it only works on
			// QUARANOFibsFromPriorDay.
			QUARANOFibsFromPriorDay calc = (QUARANOFibsFromPriorDay)value;
			
			// review type of calculation
			QUARANOSessionTypeFPD SessionType = calc.SessionType;
			
			// review lines displayed
			bool ShowPriorOpen = calc.ShowPriorOpen;
			// The remaining toggles are copied once so every descriptor in the loop is judged
			// against the same values.
			bool ShowPriorHighLow = calc.ShowPriorHighLow;
			bool ShowPriorClose = calc.ShowPriorClose;
			bool ShowFibsRetracements = calc.ShowFibRetracements;
			bool ShowFibsExpansions = calc.ShowFibExpansions;
			bool ShowPriorDayRange = calc.ShowPriorDayRange;
			bool ShowLblDescs = calc.ShowLabels;

			// Starts empty; each source descriptor is added exactly once below, either wrapped or
			// as is, so none is dropped.
			PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
			
			foreach (PropertyDescriptor pd in propertyDescriptorCollection)
			{
				// hide the calculation mode when daily bars are used
				if (SessionType == QUARANOSessionTypeFPD.Daily_Bars && pd.Name.Equals("CalcMode"))
				{
					// The wrapper keeps the original descriptor but adds Browsable(false), hiding
					// it from the grid; the lambda supplies the indicator instance as the owner
					// for reads and writes.
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else if (!ShowPriorOpen && pd.Name.Equals("PriorOpenBrush"))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else if (!ShowPriorHighLow && (pd.Name.Equals("PriorHighBrush") || pd.Name.Equals("PriorLowBrush")))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else if (!ShowPriorClose && pd.Name.Equals("PriorCloseBrush"))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				// either Open, High/Low or Close shows the dotted line, so hide its settings only when none is shown.
				else if ((!ShowPriorOpen && !ShowPriorHighLow && !ShowPriorClose) 
				         && (pd.Name.Equals("Dash0Style") || pd.Name.Equals("Plot0Width"))) 
				{ 
					// Example: with ShowPriorOpen off but ShowPriorClose on, PriorOpenBrush is
					// hidden by the earlier branch while Dash0Style and Plot0Width stay visible.
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				
				else if (!ShowFibsRetracements
				         && (pd.Name.Equals("RetracementBrush") || pd.Name.Equals("Dash4Style") || pd.Name.Equals("Plot4Width")))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				
				else if (!ShowFibsExpansions 
				         && (pd.Name.Equals("ExpansionBrush") || pd.Name.Equals("Dash9Style") || pd.Name.Equals("Plot9Width")))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else if (!ShowPriorDayRange
				         && (pd.Name.Equals("PriorDayRangeBrushS") || pd.Name.Equals("PriorDayRangeOpacity")))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else if (!ShowLblDescs 
				         && (pd.Name.Equals("TextFontSize") || pd.Name.Equals("ShiftLabelOffset")))
				{
					pdc.Add(new  PropertyDescriptorExtended(pd, o => value, null, new BrowsableAttribute(false)));
				}
				else
				{
					// Properties with no matching rule, or whose toggle is on, are listed
					// unchanged.
					pdc.Add(pd);
				}
			}
			
			return pdc;
		}
		
	}
}
