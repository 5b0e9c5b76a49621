/*
 * Handles type="Rectangle" by reading four comma-separated integers from the node text and
 * assigning a Rectangle built from them.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// 矩形类型
    /// </summary>
    class RectanglePropertySet : IPropertySet
    {
        #region IPropertySet 成员

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public void SetProperty(Control control, System.Reflection.PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // For example "10, 20, 100, 50" gives Rectangle(10, 20, 100, 50). Convert.ToInt32
            // accepts the spaces around each number, and parts after the fourth are ignored.
            string[] parts = propertyNode.InnerText.Trim().Split(',');
            int x = System.Convert.ToInt32(parts[0]);
            int y = System.Convert.ToInt32(parts[1]);
            int width = System.Convert.ToInt32(parts[2]);
            int height = System.Convert.ToInt32(parts[3]);
            property.SetValue(control, new Rectangle(x, y, width, height), null);
        }

        #endregion
    }
}
