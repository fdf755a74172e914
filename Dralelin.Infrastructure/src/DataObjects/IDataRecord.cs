using System;
using System.ComponentModel;

namespace Dralelin.Infrastructure.DataObjects
{
    /// <summary>
    /// Implement this interface along with the TypeDescriptionProvider to enable dynamically implemeting object
    /// With methods of IDataRecord the setting of the properties to DAO properties is made possible
    /// </summary>
    public interface IDataRecord
    {
        /// <summary>
        /// These members match ICustomTypeDescriptor, so an implementer can pass them on to a type
        /// description provider.
        /// </summary>
        AttributeCollection GetAttributes();
        string GetClassName();
        string GetComponentName();
        TypeConverter GetConverter();
        EventDescriptor GetDefaultEvent();
        PropertyDescriptor GetDefaultProperty();
        object GetEditor(Type editorBaseType);
        EventDescriptorCollection GetEvents();
        EventDescriptorCollection GetEvents(Attribute[] attributes);
        PropertyDescriptorCollection GetProperties();
        PropertyDescriptorCollection GetProperties(Attribute[] attributes);
        object GetPropertyOwner(PropertyDescriptor pd);
        /// <summary>
        /// Column access goes by name; the generic overload returns the value already typed.
        /// </summary>
        object GetColumnValue(string columnName);
        T GetColumnValue<T>(string columnName);
        void SetColumnValue(string columnName, object value);
    }
}
