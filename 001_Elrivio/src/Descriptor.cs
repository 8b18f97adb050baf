/*
 * Adapts one property of a wrapped object for a property grid. Category, display name and help
 * text are looked up through Msg by the property's own strings. Reads, writes, resets and
 * serialization go to the inner descriptor on the object that the Wrapper, passed as component,
 * holds. A DefaultValueAttribute makes the property resettable to that value and adds the value to
 * the description. Each component argument must be a Wrapper, since every forwarding method casts
 * it.
 */
using System;
using System.ComponentModel;

namespace Elrivio
{
  public class Descriptor : PropertyDescriptor
  {
    private PropertyDescriptor _property;
    /// <summary>
    /// True once a DefaultValueAttribute is found; CanResetValue then always answers true and
    /// ResetValue writes _default rather than deferring to the inner descriptor.
    /// </summary>
    private bool _reset;
    private object _default;
    public Descriptor(PropertyDescriptor property)
      : base(property)
    {
      _property = property;

      // Default Attribute
      foreach (Attribute attribute in base.Attributes)
      {
        if (attribute is DefaultValueAttribute)
        {
          _reset = true;
          _default = (attribute as DefaultValueAttribute).Value;
        }
      }
    }
    public override string Category
    {
      get { return Msg.GetValue(typeof(Msg.Config.Category), _property.Category); }
    }
    public override string DisplayName
    {
      get { return Msg.GetValue(typeof(Msg.Config), _property.DisplayName); }
    }
    public override string Description
    {
      get
      {
        bool admin = false;
        bool hasDefault = false;
        object defaultValue = "";
        bool hasConverter = false;
        string converterName = "";

        // Attributes
        foreach (Attribute attribute in _property.Attributes)
        {
          if (attribute is AdminAttribute) admin = true;

          if (attribute is DefaultValueAttribute)
          {
            hasDefault = true;
            defaultValue = (attribute as DefaultValueAttribute).Value;
          }

          if (attribute is TypeConverterAttribute)
          {
            hasConverter = true;
            converterName = (attribute as TypeConverterAttribute).ConverterTypeName;
          }
        }

        // Description
        string value = "";
        // Administrators also see the raw name, e.g. "(Baud) " ahead of the help text; the help
        // key is the name plus "Help", as in BaudHelp.
        if (User.IsAdministrator) value += "(" + _property.Name + ") ";
        value += Msg.GetValue(typeof(Msg.Config), _property.Name + "Help");

        // Admin Attribute
        if (admin) value += " " + Msg.Config.Converter.Admin;

        // Default Attribute
        if (hasDefault)
        {
          value += " " + Msg.Config.Converter.Default + " ";
          if (hasConverter)
          {
            // The converter is created from its type name on each read; without one the default's
            // own ToString is used.
            TypeConverter converter = (TypeConverter)Activator.CreateInstance(Type.GetType(converterName));
            value += converter.ConvertTo(defaultValue, typeof(string));
          }
          else value += defaultValue.ToString();
        }

        return value;
      }
    }
    public override Type ComponentType
    {
      get { return _property.ComponentType; }
    }
    public override bool IsReadOnly
    {
      get { return false; }
    }
    public override Type PropertyType
    {
      get { return _property.PropertyType; }
    }

    public override bool CanResetValue(object component)
    {
      if (_reset) return true;
      else return _property.CanResetValue(((Wrapper)component).Unwrap);
    }
    public override object GetValue(object component)
    {
      return _property.GetValue(((Wrapper)component).Unwrap);
    }
    public override void ResetValue(object component)
    {
      // Going through SetValue sends a string default through Converter.ConvertFrom, like a value
      // typed in the grid.
      if (_reset) SetValue(component, _default);
      else _property.ResetValue(((Wrapper)component).Unwrap);
    }
    public override void SetValue(object component, object value)
    {
      // Mono's grid stores a picked text that fits a string property as it is, without the converter's ConvertFrom
      // (ConverterComPort's Disabled is the empty port); for a text already converted this changes nothing.
      if (value is string) value = Converter.ConvertFrom(value);
      _property.SetValue(((Wrapper)component).Unwrap, value);
    }
    public override bool ShouldSerializeValue(object component)
    {
      return _property.ShouldSerializeValue(((Wrapper)component).Unwrap);
    }
  }
}
