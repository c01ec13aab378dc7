/*
 * Controls which settings of a QUARANO_HighLow_AreaSuperTrend indicator the property grid shows.
 * Each time properties are requested, seven Show/Select flags are read from the indicator. Every
 * property tied to a disabled flag is returned wrapped as non-browsable. All others pass through
 * unchanged, in their original order.
 */
#region Using declarations
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using System;
using System.ComponentModel;
#endregion


namespace NinjaTrader.NinjaScript.Indicators
{
    public class mamaIchimokuKinkoHyoTypeConverter : IndicatorBaseConverter
    {
		/// <summary>
		/// GetPropertiesSupported
		/// </summary>
		/// <param name="context"></param>
		/// <returns>bool</returns>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid call GetProperties below instead of using a default
            // list.
            return true;
        }
		
		/// <summary>
		/// GetProperties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="value"></param>
		/// <param name="attributes"></param>
		/// <returns>PropertyDescriptorCollection</returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Starts from the base converter's properties when it supplies them, otherwise from
            // the standard reflection-based descriptors of the object.
            PropertyDescriptorCollection baseProps = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
            // A direct cast, so a value of any other type throws InvalidCastException.
            QUARANO_HighLow_AreaSuperTrend ichimoku = (QUARANO_HighLow_AreaSuperTrend)value;

			// The flags are read once per call, so the visible set reflects their values at the
			// moment the grid asks.
			bool showTenkan = ichimoku.ShowTenkan;
			bool showKijun = ichimoku.ShowKijun;
			bool showSenkouSpans = ichimoku.ShowSenkouSpans;
			bool showKumoMid = ichimoku.ShowKumoMid;
			bool showChikou = ichimoku.ShowChikou;
			bool showKumo = ichimoku.ShowKumo;
			bool selectRightSideMargin = ichimoku.SelectRightSideMargin;

			PropertyDescriptorCollection propertyDescriptorCollection = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor pd in baseProps)
			{
				// Each name belongs to one group only, so at most one branch matches. For example,
				// with ShowKijun false, KijunBrush, Dash1Style and Plot1Width are hidden, while
				// the Tenkan settings stay visible if ShowTenkan is true.
				if (!showTenkan && (pd.Name == "TenkanBrush" || pd.Name == "Dash0Style" || pd.Name == "Plot0Width"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!showKijun && (pd.Name == "KijunBrush" || pd.Name == "Dash1Style" || pd.Name == "Plot1Width"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!showSenkouSpans && (pd.Name == "SenkouABrush" || pd.Name == "SenkouBBrush" || pd.Name == "Dash2Style" || pd.Name == "Plot2Width" ||
					pd.Name == "Dash3Style" || pd.Name == "Plot3Width"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!showKumoMid && (pd.Name == "KumoMidBrush" || pd.Name == "Dash4Style" || pd.Name == "Plot4Width"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!showChikou && (pd.Name == "ChikouBrush" || pd.Name == "Dash5Style" || pd.Name == "Plot5Width"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!showKumo && (pd.Name == "KumoBrushUpS" || pd.Name == "KumoBrushDownS" || pd.Name == "KumoOpacity"))
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else if (!selectRightSideMargin && pd.Name == "RightSideMargin")
					propertyDescriptorCollection.Add(new PropertyDescriptorExtended(pd, o => value, null, new System.Attribute[] {new BrowsableAttribute(false)}));
				else
					propertyDescriptorCollection.Add(pd);
			}
			// Hidden properties stay in the returned collection carrying
			// BrowsableAttribute(false), so the grid omits them without their being removed.
			return propertyDescriptorCollection;
		}
	}
}
