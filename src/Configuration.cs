/*
 * Holds the host and port settings for the login, version, patch and game servers, and saves or
 * loads them as XML through XmlSerializer. Serialize writes an instance to a file, and Deserialize
 * builds one back from such a file. XmlSerializer creates the object with the parameterless
 * constructor and then sets the public properties for the elements it finds. Those properties fill
 * the private fields, so any element missing from the file keeps its constructor default.
 */
namespace Colony2Launcher
{
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

    [Serializable]
    public class Configuration
    {

        /// <summary>
        /// Default Constructors
        /// </summary>
        public Configuration()
        {
            // The login endpoint is the only one with a non-empty default; the other servers start
            // as empty strings and port zero.
            _LoginServerIP = "203.0.113.10";
            _LoginServerPort = 7780;
            _VersionServerIP = "";
            _VersionServerPort = 0;
            _PatchServerIP = "";
            _PatchServerPort = 0;
            _GameServerIP = "";
        }

        /// <summary>
        /// Writes serialized game settings to file.
        /// </summary>
        /// <param name="file">Path of the serialized settings file.</param>
        /// <param name="Config">Object to be serialized.</param>
        public static void Serialize(string file, Configuration Config)
        {
            // The serializer is built from the runtime type of Config, so Config must not be null.
            XmlSerializer serializer = new XmlSerializer(Config.GetType());
            // CreateText replaces any existing file at that path rather than appending to it.
            StreamWriter Writer = File.CreateText(file);
            serializer.Serialize(Writer, Config);
            Writer.Flush();
            Writer.Close();
        }

        /// <summary>
        /// Reads serialized game settings from file.
        /// </summary>
        /// <param name="file">Path of the serialized settings file.</param>
        /// <returns>Configuration</returns>
        public static Configuration Deserialize(string file)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(Configuration));
            // File.OpenText throws if the file does not exist, and the using block closes the
            // reader even when Deserialize throws on malformed XML.
            using (StreamReader Reader = File.OpenText(file))
            {
                Configuration Config = (Configuration)deserializer.Deserialize(Reader);
                return Config;
            }
        }
     #region Accessors
        // Login Server Settings
        public string LoginServerIP
        {
            get { return _LoginServerIP; }
            set { _LoginServerIP = value; }
        }

        public int LoginServerPort
        {
            get { return _LoginServerPort; }
            set { _LoginServerPort = value; }
        }

        // Version Server Settings
        public string VersionServerIP
        {
            get { return _VersionServerIP; }
            set { _VersionServerIP = value; }
        }

        public int VersionServerPort
        {
            get { return _VersionServerPort; }
            set { _VersionServerPort = value; }
        }

        // Patch Server Settings
        public string PatchServerIP
        {
            get { return _PatchServerIP; }
            set { _PatchServerIP = value; }
        }

        public int PatchServerPort
        {
            get { return _PatchServerPort; }
            set { _PatchServerPort = value; }
        }

        // Game Server Settings
        public string GameServerIP
        {
            get { return _GameServerIP; }
            set { _GameServerIP = value; }
        }


        #endregion
        #region Members
        private string _LoginServerIP;
        private int _LoginServerPort;
        private string _VersionServerIP;
        private int _VersionServerPort;
        private string _PatchServerIP;
        private int _PatchServerPort;
        private string _GameServerIP;

        #endregion
    }
}
