/*
 * Decides which settings of the QUARANOFibsFromCurrentDay indicator show in the property grid.
 * GetProperties reads the six show flags from the instance being edited. It then copies each
 * property descriptor into a new collection, swapping those tied to a switched-off feature for a
 * wrapped copy marked not browsable. The flags are read on every call, so the visible set follows
 * the current toggles.
 */
using System;
using System.ComponentModel;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Indicators
{
	public class mamaFibsFromCurrentDayTypeConverter : IndicatorBaseConverter
	{
		/// <summary>
		/// Returning true tells the type descriptor framework to call GetProperties below instead
		/// of using the default listing.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
			
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Starts from the base converter's list when the base supports properties, otherwise
			// from the plain reflected properties of the value.
			PropertyDescriptorCollection propertyDescriptorCollection=(base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes));
			// The cast assumes this converter is attached only to QUARANOFibsFromCurrentDay; any
			// other value type throws InvalidCastException.
			var ind=(QUARANOFibsFromCurrentDay)value;
			bool showPriorClose=ind.ShowPriorClose;
			bool showCurrentOpen=ind.ShowCurrentOpen;
			bool showCurrentHighLow=ind.ShowCurrentHighLow;
			bool showFibRetracements=ind.ShowFibRetracements;
			bool showGap=ind.ShowGap;
			bool showLabels=ind.ShowLabels;
			
			PropertyDescriptorCollection adjustedProperties = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor item in propertyDescriptorCollection)
			{
				if(!showPriorClose)
				{	
					if(item.Name =="PriorCloseBrush" || item.Name =="Dash0Style" || item.Name =="Plot0Width")
					{
				   		// A hidden property is still added, wrapped with
				   		// BrowsableAttribute(false), rather than dropped; the lambda hands back
				   		// the edited indicator instance.
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				if(!showCurrentOpen)
				{	
					if(item.Name =="CurrentOpenBrush")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				if(!showCurrentHighLow)
				{	
					if(item.Name =="CurrentHighBrush" || item.Name =="CurrentLowBrush")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				// Dash1Style and Plot1Width serve both the open line and the high/low lines, so
				// they hide only when both are off; with ShowCurrentOpen false and
				// ShowCurrentHighLow true they stay visible.
				if(!showCurrentOpen && !showCurrentHighLow)
				{	
					if(item.Name =="Dash1Style" || item.Name =="Plot1Width")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				if(!showFibRetracements)
				{	
					if(item.Name =="RetracementBrush" || item.Name =="Dash2Style" || item.Name =="Plot2Width")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				if(!showGap)
				{	
					if(item.Name =="GapBrushS" || item.Name =="GapOpacity")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				if(!showLabels)
				{
					if(item.Name =="LabelFontSize" || item.Name =="ShiftLabelOffset")
					{
				   		adjustedProperties.Add(new PropertyDescriptorExtended(item, (object o) => { return value; }, null, new Attribute[1]
						{new BrowsableAttribute(false)}));
						continue;
					}
				}
				// Reached only when no rule above matched, so each property lands in the result
				// exactly once.
				adjustedProperties.Add(item);	
			}
				return adjustedProperties;
		}
	}
}
