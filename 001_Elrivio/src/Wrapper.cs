/*
 * Presents an object to a property grid through a fixed list of Descriptor objects, built once
 * from the object's properties minus those carrying an attribute implementing Common.IHide whose
 * Hide is true. GetPropertyOwner returns the Wrapper itself, so the grid hands it back to each
 * Descriptor, which reaches the real object through Unwrap.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elrivio
{
  public class Wrapper : ICustomTypeDescriptor
  {
    private object _unwrap;
    public object Unwrap { get { return _unwrap; } }

    private PropertyDescriptorCollection _collection = new PropertyDescriptorCollection(null);
    private AdminAttribute _admin = new AdminAttribute();
    public Wrapper(object item)
    {
      // Item
      _unwrap = item;
      foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(item))
      {
        // Hide
        bool enable = true;
        foreach (Attribute attribute in pd.Attributes)
        {
          // One hiding attribute is enough to drop the property.
          if (attribute is Common.IHide) if ((attribute as Common.IHide).Hide)
          {
            enable = false;
            break;
          }
        }
        if (enable) _collection.Add(new Descriptor(pd));
      }
    }

    /// <summary>
    /// The remaining members report nothing: no converter, editor, events, attributes or names.
    /// </summary>
    public TypeConverter GetConverter()
    {
      return null;
    }
    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
      return new EventDescriptorCollection(null);
    }
    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
      return new EventDescriptorCollection(null);
    }
    public string GetComponentName()
    {
      return null;
    }
    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return this;
    }
    public AttributeCollection GetAttributes()
    {
      return new AttributeCollection(null);
    }
    /// <summary>
    /// The attribute filter is ignored; every request gets the same collection built in the
    /// constructor.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      return _collection;
    }
    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
      return _collection;
    }
    public object GetEditor(Type editorBaseType)
    {
      return null;
    }
    public PropertyDescriptor GetDefaultProperty()
    {
      return null;
    }
    public EventDescriptor GetDefaultEvent()
    {
      return null;
    }
    public string GetClassName()
    {
      return null;
    }
  }
}
