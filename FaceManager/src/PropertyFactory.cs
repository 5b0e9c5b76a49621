/*
 * Maps a property node's type attribute to a handler class by naming convention; for example
 * "Font" becomes FaceManager.PropertyLoad.FontPropertySet. A new instance is built through its
 * parameterless constructor on every call.
 */
using System;

namespace FaceManager
{
    internal class PropertyFactory
    {
        /// <summary>
        /// 获取属性值配置方式
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public static IPropertySet GetPropertySet(string typeName)
        {
            string fullname = "FaceManager.PropertyLoad." + typeName + "PropertySet";
            // An unknown name gives a null type, and the next line then throws;
            // SetControlProperties catches this per property.
            Type type = Type.GetType(fullname);
            System.Reflection.ConstructorInfo constructor = type.GetConstructor(Type.EmptyTypes);
            return (IPropertySet)constructor.Invoke(null);
        }
    }
}
