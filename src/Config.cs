/*
 * Holds the app settings in a static string-to-object dictionary whose initial entries also serve
 * as the defaults. LoadConfig reads the "config" registry value as Base64-encoded indented JSON
 * and falls back to the encoded defaults when that value is absent. SaveConfig writes Data back in
 * the same form. GetValue uses a default for any key missing from Data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace ChatGPT
{
    class Config
    {
        public static Dictionary<string, object> Data = new Dictionary<string, object>()
        {
            { "api_url", "https://api.openai.com/v1/completions" },
            { "api_key", "YOUR-API-KEY" },
            { "model", "text-davinci-003" },
            { "temperature", 1.0 },
            { "max_tokens", 2048 },
            { "clear_after_request", true },
            { "save_history", true }
        };

        /// <summary>
        /// Shallow copy taken once at type initialization, so later edits to Data never reach it.
        /// </summary>
        public static Dictionary<string, object> ResetData = new Dictionary<string, object>(Data);

        public static void ResetConfig()
        {
            Data = new Dictionary<string, object>(ResetData);
        }

        public static void LoadConfig()
        {
            string json = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(ResetData, Formatting.Indented)));

            // After the JSON round trip, numbers come back as long or double. For example,
            // max_tokens 2048 becomes a long, which is why callers parse through ToString.
            Data = JsonConvert.DeserializeObject<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(Settings.Key.GetValue("config", json).ToString())));
        }

        public static void SaveConfig()
        {
            Settings.Key.SetValue("config", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Data, Formatting.Indented))));
        }

        public static void SetData(string Content)
        {
            Data = JsonConvert.DeserializeObject<Dictionary<string, object>>(Content);
        }

        public static object GetValue(string Key)
        {
            // A key missing from both dictionaries throws KeyNotFoundException.
            if (Data.ContainsKey(Key)) return Data[Key];
            else return ResetData[Key];
        }

        public static string ReadConfig()
        {
            return JsonConvert.SerializeObject(Data, Formatting.Indented);
        }

        public static string ReadResetConfig()
        {
            return JsonConvert.SerializeObject(ResetData, Formatting.Indented);
        }
    }
}
