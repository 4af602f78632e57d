/*
 * Turns a settings object into XML text or a file and back. Saving uses the object's runtime type
 * and loading uses a type the caller passes; empty text loads as a fresh default instance.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace LORREVEX.Framework.Options
{
    /// <summary>
    /// Settings that are stored as XML text through the XmlSerializer.
    /// </summary>
    public class OptionsBase
    {
        public string SaveToString()
        {
            using (StringWriter writer = new StringWriter())
            {
                // GetType() serializes the derived class, so its own properties are saved and not
                // only the base's.
                new XmlSerializer(GetType()).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void SaveToFile(string path)
        {
            // File.Create fails when the folder is missing, so the folder is made first; an
            // existing file is overwritten.
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(directory);
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(GetType()).Serialize(stream, this);
            }
        }

        /// <summary>
        /// An empty text gives a new instance of the type with its defaults.
        /// </summary>
        public static OptionsBase LoadFromString(string text, Type type)
        {
            if (string.IsNullOrEmpty(text))
            {
                return (OptionsBase)Activator.CreateInstance(type);
            }
            using (StringReader reader = new StringReader(text))
            {
                return (OptionsBase)new XmlSerializer(type).Deserialize(reader);
            }
        }

        public static OptionsBase LoadFromFile(string path, Type type)
        {
            // Going through LoadFromString makes an empty file load as defaults too.
            return LoadFromString(File.ReadAllText(path), type);
        }
    }
}
