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
            string ConfigPath = Directory.GetCurrentDirectory() + "/Mods/EvbeNor/TrafficControl/Config.cfg";
            if (File.Exists(ConfigPath))
            {
                List<string> all_lines = new List<string>(File.ReadAllLines(ConfigPath));
                foreach(string temp_line in all_lines)
                {
                    if (temp_line.IndexOf('=') < 0)
                    {
                        continue;
                    }
                    String key = temp_line.Substring(0, temp_line.IndexOf('='));
                    String value = temp_line.Substring(temp_line.IndexOf('=') + 1);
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

        public static int getIntParam(string name, int def)
        {
            if (configMap.ContainsKey(name))
            {
                int temp;
                if (int.TryParse(configMap[name], out temp))
                {
                    return temp;
                }
            }
            return def;
        }

        public static bool getBoolParam(string name)
        {
            if (configMap.ContainsKey(name))
            {
                bool temp;
                if(bool.TryParse(configMap[name], out temp))
                {
                    return temp;
                }
            }
            return false;
        }
    }
}
