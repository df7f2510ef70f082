using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace DORDENOR
{
    /// <summary>
    /// The program's settings, kept as config.json beside the executable. Load creates them with
    /// the defaults when the file is absent; Save writes them back.
    /// </summary>
    public class config
    {
        public static config instance = new config();

        static string FilePath => Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "config.json");

        public string MSSQLIP { get; set; } = "203.0.113.10";
        public string SITE { get; set; } = "인천";
        public string ROLE { get; set; } = "입고";
        public string RS232USE { get; set; } = "N";
        public string CAMERA { get; set; } = string.Empty;
        public string CAMERA2 { get; set; } = string.Empty;
        /// <summary>Each site's server, used when the program switches to it or copies rows to it.</summary>
        public Dictionary<string, string> SERVERS { get; set; } = new Dictionary<string, string>
        {
            { "인천", "203.0.113.10" }, { "충주", "203.0.113.20" }, { "TEST", "203.0.113.10,1434" },
        };

        public static void Load()
        {
            if (File.Exists(FilePath))
                instance = JsonConvert.DeserializeObject<config>(File.ReadAllText(FilePath));
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(instance, Formatting.Indented));
        }
    }
}
