/*
 * Handles type="Region" by reading "x,y" points separated by semicolons, closing them into a
 * polygon, and assigning the resulting Region to the property. This is typically used to shape a
 * window.
 */
using System;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FaceManager.PropertyLoad
{
    /// <summary>
    /// region类型
    /// </summary>
    class RegionPropertySet : IPropertySet
    {
        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyNode"></param>
        public void SetProperty(Control control, PropertyInfo property, SkinInfo skinInfo, XmlNode propertyNode)
        {
            // For example "0,0;100,0;100,50" gives a triangle with three points. Each entry takes
            // one slot in the array.
            string[] posStr = propertyNode.InnerText.Split(';');
            Point[] points = new Point[posStr.Length];
            for (int i = 0; i < posStr.Length; i++)
            {
                // An entry without a comma, such as an empty one after a trailing semicolon, keeps
                // the default Point(0,0) and is still part of the polygon.
                if (posStr[i].Contains(','))
                {
                    string[] pointStr = posStr[i].Split(',');
                    points[i] = new Point(Convert.ToInt32(pointStr[0]), Convert.ToInt32(pointStr[1]));
                }
            }
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);
            Region region = new Region(path);
            // The region keeps its own copy of the outline.
            path.Dispose();
            property.SetValue(control, region, null);
        }
    }
}
