// Stands in for NinjaTrader 8: the property-grid helpers that the indicators' type converters use.
using System;
using System.ComponentModel;

namespace NinjaTrader.NinjaScript
{
	/// <summary>The converter the platform's property grid uses for indicators; type converters of the scripts derive from it.</summary>
	public class IndicatorBaseConverter : TypeConverter { }
}

namespace NinjaTrader.Gui
{
	/// <summary>
	/// Wraps a property descriptor with other attributes (such as Browsable(false)), reading and
	/// writing the component that getComponent hands back.
	/// </summary>
	public class PropertyDescriptorExtended : PropertyDescriptor
	{
		private readonly PropertyDescriptor inner;
		private readonly Func<object, object> getComponent;

		public PropertyDescriptorExtended(PropertyDescriptor inner, Func<object, object> getComponent, Func<object, object> getEditor, params Attribute[] attributes)
			: base(inner, attributes)
		{
			this.inner = inner;
			this.getComponent = getComponent;
		}

		public override Type ComponentType { get { return inner.ComponentType; } }
		public override bool IsReadOnly { get { return inner.IsReadOnly; } }
		public override Type PropertyType { get { return inner.PropertyType; } }
		public override bool CanResetValue(object component) { return inner.CanResetValue(getComponent(component)); }
		public override object GetValue(object component) { return inner.GetValue(getComponent(component)); }
		public override void ResetValue(object component) { inner.ResetValue(getComponent(component)); }
		public override void SetValue(object component, object value) { inner.SetValue(getComponent(component), value); }
		public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(getComponent(component)); }
	}
}
