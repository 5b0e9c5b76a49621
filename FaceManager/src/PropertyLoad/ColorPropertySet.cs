/*
 * Handles type="Color" by parsing the node text with ColorTranslator.FromHtml and assigning the
 * result to the property. That accepts hex such as "#FF8000" and named colors such as "Red".
 */
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.Drawing;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// color属性类型
    /// </summary>
    class ColorPropertySet : IPropertySet
    {
        #region IPropertySet 成员
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public void SetProperty(Control control, System.Reflection.PropertyInfo property,SkinInfo skinInfo, XmlNode propertyNode)
        {
            property.SetValue(control, ColorTranslator.FromHtml(propertyNode.InnerText), null);
        }

        #endregion
    }
}
