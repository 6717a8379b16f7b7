/*
 * Loads key=value settings once, on first use of the class, from a Config.cfg below the working
 * directory into a static map, and returns them by name with a fallback. If the file is missing,
 * the map stays empty and every getter returns its default.
 */
using Eco.Shared.IoC;
using System;
using System.Collections.Generic;
using System.IO;

namespace TrafficControl
{
    class Config
    {
        private static Dictionary<string, string> configMap;
        static Config()
        {
            configMap = new Dictionary<string, string>();
            string configPath = Directory.GetCurrentDirectory() + "/Mods/EvbeNor/TrafficControl/Config.cfg";
            if (File.Exists(configPath))
            {
                foreach(string line in File.ReadAllLines(configPath))
                {
                    if (line.IndexOf('=') < 0)
                    {
                        continue;
                    }
                    // The line is split at the first '=' with no trimming: "PairDistance=8" gives
                    // key "PairDistance" and value "8", while "a = b" gives key "a " and value "
                    // b".
                    String key = line.Substring(0, line.IndexOf('='));
                    String value = line.Substring(line.IndexOf('=') + 1);
                    // Dictionary.Add throws on a repeated key, which fails the static constructor
                    // and with it every later use of Config.
                    configMap.Add(key, value);
                }
            }
        }

        public static string getParam(string name, string def)
        {
            if (configMap.ContainsKey(name))
            {
                return configMap[name];
            }
            else
            {
                return def;
            }
        }

        /// <summary>
        /// Returns def when the key is absent or its value does not parse as an int.
        /// </summary>
        public static int getIntParam(string name, int def)
        {
            if (configMap.ContainsKey(name))
            {
                int value;
                if (int.TryParse(configMap[name], out value))
                {
                    return value;
                }
            }
            return def;
        }

        /// <summary>
        /// Accepts "true" or "false" in any case; an absent or unparseable value gives false.
        /// </summary>
        public static bool getBoolParam(string name)
        {
            if (configMap.ContainsKey(name))
            {
                bool value;
                if(bool.TryParse(configMap[name], out value))
                {
                    return value;
                }
            }
            return false;
        }
    }
}
