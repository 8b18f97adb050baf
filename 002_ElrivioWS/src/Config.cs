/*
 * Application settings held in one instance that XmlSerializer reads from and writes to config.xml
 * beside the executable. Load must run before Instance is used, since Instance stays null until
 * then. Load falls back to a default instance when reading fails for any reason, including a
 * missing file. It logs only when the file exists, so a first run writes nothing to error.log.
 * Write replaces the file and logs failures instead of throwing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace ElrivioWS
{
    public class Config
    {
        //------------------------------------------------------------------------------------------------------------
        //	Internal properties
        //------------------------------------------------------------------------------------------------------------
        public bool ConfirmExit = true;
        /// <summary>
        /// Public fields are what XmlSerializer reads and writes. A field missing from an older
        /// file keeps the initializer's value.
        /// </summary>
        public bool UseFormat = false;
        public Balance Balance = new Balance();
        //
        public Point FormNewLocation = Point.Empty;
        public int FormNewCrucibles = 1;
        public bool FormNewEvenly = false;
        public Point FormSettingsLocation = Point.Empty;

        //------------------------------------------------------------------------------------------------------------
        //	Methods
        //------------------------------------------------------------------------------------------------------------
        private static Config _instance = null;
        public static Config Instance { get { return _instance; } }
        //
        static string FileName { get { return App.PathRoot + "config.xml"; } }
        public static void Load()
        {
            try
            {
                // Any failure, such as a missing or malformed file, ends in the catch below.
                using (var reader = new FileStream(FileName, FileMode.Open, FileAccess.Read))
                    _instance = (Config)new XmlSerializer(typeof(Config)).Deserialize(reader);
            }
            catch (Exception e)
            {
                if (File.Exists(FileName)) App.Log("Config.Load: " + FileName, e);
                _instance = new Config();
            }
        }
        //
        public static void Write()
        {
            try
            {
                // FileMode.Create truncates an existing file, so a serializer failure can leave
                // config.xml incomplete.
                using (var writer = new FileStream(FileName, FileMode.Create))
                    new XmlSerializer(typeof(Config)).Serialize(writer, _instance);
            }
            catch (Exception e)
            {
                App.Log("Config.Write: " + FileName, e);
            }
        }
        //------------------------------------------------------------------------------------------------------------
    }
}
