using System;
using System.IO;
using System.Xml.Serialization;

namespace CommonClassLibrary
{
    /// <summary>
    /// Saves and loads objects as XML files.
    /// </summary>
    public static class FormatterFunc
    {
        /// <summary>
        /// Reads value from path; on any failure returns false and leaves value as it was.
        /// </summary>
        public static bool LoadObj<T>(string path, ref T value)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    value = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SaveObj<T>(string path, T value)
        {
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
