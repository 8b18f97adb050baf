/*
 * Marks an enum with the type that Common.EnumLng passes to Msg.GetValue for its text.
 */
using System;

namespace Elrivio
{
    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
    public class EnumLngAttribute : Attribute
    {
        public EnumLngAttribute(Type type)
        {
            this.Lng = type;
        }

        public Type Lng { get; protected set; }
    }

}
