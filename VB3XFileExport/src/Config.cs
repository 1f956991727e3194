/*
 * Saves the device list as an indented UTF-8 XML file named config.xml in the parent of the
 * per-user local application data folder, using XmlSerializer in both directions. Load falls back
 * to a new instance when the file is absent or cannot be read, so it never returns null.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace VB3XFileExport
{
    public class Config
    {
        private Config()
        {
            // Seeds an empty Devices so a new config has a list to add to rather than null.
            Devices = new Devices();
        }
        public Devices Devices { get; set; }
        static string FILENAME = Path.Combine(new DirectoryInfo(System.Windows.Forms.Application.LocalUserAppDataPath).Parent.FullName, "config.xml");

        /// <summary>
        ///     Load Config from XmlDocument.
        /// </summary>
        /// <returns>Config class instance.</returns>
        public static Config Load()
        {
            Config config = null;

            try
            {
                if (!string.IsNullOrEmpty(FILENAME) && File.Exists(FILENAME))
                {
                    using (var reader = new XmlTextReader(FILENAME))
                    {
                        // Rejects DTDs and disables external resolution so parsing cannot pull in
                        // outside content.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.XmlResolver = null;
                        var mySerializer = new XmlSerializer(typeof(Config));
                        config = (Config)mySerializer.Deserialize(reader);
                    }
                }
            }
            catch // If there are any issues whatsoever, simply generate a new Config when this is called.
            {
            }
            finally
            {
                if (config == null)
                {
                    config = new Config();
                }
            }
            return config;
        }

        /// <summary>
        ///     Save Config to XmlDocument.
        /// </summary>
        public void Save()
        {
            var xs = new XmlSerializer(typeof(Config));
            var ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer from writing the
            // default xsi and xsd declarations on the root element.
            ns.Add("", "");
            using (var writer = new XmlTextWriter(FILENAME, System.Text.Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                xs.Serialize(writer, this, ns);
            }
        }
    }
}
