/*
 * Decides which indicator settings the property grid shows, based on the indicator's current
 * toggles. GetProperties reads the toggle values from the instance being edited, walks every
 * descriptor and marks those tied to a switched-off feature as not browsable. All other
 * descriptors pass through unchanged, in their original order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using NinjaTrader.Data;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows.Media.Animation;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class QUARANOOpeningRangeTypeConverter : IndicatorBaseConverter
	{
		/// <summary>
		/// Always reporting support makes the grid call GetProperties, where the filtering happens.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Uses the base converter's descriptors when it supports them, otherwise falls back to
			// plain TypeDescriptor reflection over the instance.
			PropertyDescriptorCollection propertyDescriptorCollection = (base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes));
			// Throws InvalidCastException if the grid passes anything other than a
			// QUARANOOpeningRange.
			QUARANOOpeningRange quaraNoOpeningRange = (QUARANOOpeningRange)value;
			// The toggles are read once per call, so each descriptor is judged against the same
			// values.
			QUARANOPreSessionTypeOR preSessionType = quaraNoOpeningRange.PreSessionType;
			bool showRegOpen = quaraNoOpeningRange.ShowRegOpen;
			bool showOpeningRange = quaraNoOpeningRange.ShowOpeningRange;
			bool showOpeningRangeMidline = quaraNoOpeningRange.ShowOpeningRangeMidline;
			bool showPreSession = quaraNoOpeningRange.ShowPreSession;
			bool showPreSessionMidline = quaraNoOpeningRange.ShowPreSessionMidline;
			bool showLabels = quaraNoOpeningRange.ShowLabels;
			PropertyDescriptorCollection adjustedProperties = new PropertyDescriptorCollection(null);
			foreach(PropertyDescriptor item in propertyDescriptorCollection)
			{
				// The groups overlap. With ShowOpeningRange false, the midline toggle and the
				// Plot3 settings are hidden even when ShowOpeningRangeMidline is true. Likewise,
				// PreSessionType None hides only the timezone, start and end fields. A listed name
				// that matches no descriptor has no effect.
				if ((!showRegOpen && (item.Name == "RegOpenBrush" || item.Name == "Plot0Style" || item.Name == "Dash0Style" || item.Name == "Plot0Width")) || (preSessionType == QUARANOPreSessionTypeOR.None && (item.Name == "PreSessionTZSelector" || item.Name == "S_PreSessionStart" || item.Name == "S_PreSessionEnd")) || (!showOpeningRange && (item.Name == "OpeningRangeHighBrush" || item.Name == "OpeningRangeLowBrush" || item.Name == "OpeningRangeMidBrush" || item.Name == "OpeningRangeBrushS" || item.Name == "Plot1Style" || item.Name == "Dash1Style" || item.Name == "Plot1Width" || item.Name == "ShowOpeningRangeMidline" || item.Name == "Plot3Style" || item.Name == "Dash3Style" || item.Name == "Plot3Width" || item.Name == "OpeningRangeOpacity")) || (!showOpeningRangeMidline && (item.Name == "OpeningRangeMidBrush" || item.Name == "Plot3Style" || item.Name == "Dash3Style" || item.Name == "Plot3Width")) || (!showPreSession && (item.Name == "PreSessionHighBrush" || item.Name == "PreSessionLowBrush" || item.Name == "PreSessionMidBrush" || item.Name == "PreSessionBrushS" || item.Name == "Plot4Style" || item.Name == "Dash4Style" || item.Name == "Plot4Width" || item.Name == "ShowPreSessionMidline" || item.Name == "Plot6Style" || item.Name == "Dash6Style" || item.Name == "Plot6Width" || item.Name == "PreSessionOpacity")) || (!showPreSessionMidline && (item.Name == "PreSessionMidBrush" || item.Name == "Plot6Style" || item.Name == "Dash6Style" || item.Name == "Plot6Width")) || (!showLabels && (item.Name == "TextFontSize" || item.Name == "ShiftLabelOffset")))
				{
					// The property stays in the collection but is wrapped with Browsable(false),
					// so the grid hides it.
					adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => value, null, new BrowsableAttribute(false)));
				}
				else
				{
					// Descriptors that match no hiding rule are added unchanged.
					adjustedProperties.Add(item);
				}
			}
			return adjustedProperties;
		}
	}
}
