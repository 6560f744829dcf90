/*
 * Keeps prompt/response pairs in a static list and persists them as UTF-8 JSON bytes in the
 * "history" registry value. LoadHistory passes an encoded empty list as the default when that
 * value is absent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace ChatGPT
{
    class History
    {
        public static List<Tuple<string, string>> Data = new List<Tuple<string, string>>();

        public static void LoadHistory()
        {
            // The cast requires the stored value to be binary, as SaveHistory writes it.
            Data = (List<Tuple<string, string>>)Deserialize((byte[])Settings.Key.GetValue("history", Serialize(new List<Tuple<string, string>>())));
        }

        public static void SaveHistory()
        {
            Settings.Key.SetValue("history", Serialize(Data));
        }

        public static byte[] Serialize(Object Object)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Object));
        }

        public static Object Deserialize(byte[] Data)
        {
            try
            {
                // JSON "null" yields null here, so it is replaced with an empty list.
                return JsonConvert.DeserializeObject<List<Tuple<string, string>>>(Encoding.UTF8.GetString(Data)) ?? new List<Tuple<string, string>>();
            }
            catch (JsonException)
            {
                return new List<Tuple<string, string>>();
            }
        }
    }
}
