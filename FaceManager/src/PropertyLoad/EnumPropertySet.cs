/*
 * Handles type="Enum" by parsing the node text as a member of the property's own enum type.
 * Enum.Parse is case-sensitive here, and it accepts comma-separated flag names such as "Top,
 * Left".
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// 枚举类型
    /// </summary>
    class EnumPropertySet : IPropertySet
    {
        #region IPropertySet 成员

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public void SetProperty(Control control, System.Reflection.PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            property.SetValue(control, Enum.Parse(property.PropertyType, propertyNode.InnerText), null);
        }

        #endregion
    }
}
