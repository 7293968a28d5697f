/*
 * Creates an object by reflection and fills its public read-write properties from
 * DefaultValueAttribute. For properties marked with UseReflectCreateAttribute it builds nested
 * objects the same way, recursively, so reference-type members can get defaults the attribute
 * alone cannot supply.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using ZALRIREN.Framework.Models.Attibutes;

namespace ZALRIREN.Framework.FCClientInfrastructure.Utility.Extensions
{
    public static class FCObjectEx
    {
        /// <summary>
        /// 新建一个对象,解决DefaultValueAttribute只能支持基本类型,无法支持引用类型的问题
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public static object New(Type type)
        {
            // A null result skips the property pass and is returned as is.
            var obj = Activator.CreateInstance(type);
            if (obj != null)
            {
                foreach (var propertyInfo in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (propertyInfo.CanRead && propertyInfo.CanWrite)
                    {
                        var defaultAttribute = Attribute.GetCustomAttribute(propertyInfo, typeof(DefaultValueAttribute)) as DefaultValueAttribute;
                        if (defaultAttribute != null)
                        {
                            // The stored attribute value is assigned directly, so its type must
                            // suit the property or SetValue throws.
                            propertyInfo.SetValue(obj, defaultAttribute.Value);
                        }

                        // Checked after the default value, so a property marked both ways ends up
                        // with the newly built object.
                        var attribute = Attribute.GetCustomAttribute(propertyInfo, typeof(UseReflectCreateAttribute)) as UseReflectCreateAttribute;
                        if (attribute != null && attribute.UseReflectCreate)
                        {
                            propertyInfo.SetValue(obj, New(propertyInfo.PropertyType));
                        }
                    }
                }
            }
            return obj;
        }
    }
}
