using System.Collections.Generic;
using Newtonsoft.Json;

namespace ChatGPT
{
    class Templates
    {
        public static List<string> Data = new List<string>();

        public static void LoadTemplates()
        {
            // When "templates" is absent, an empty JSON list is the default, so a first run yields
            // an empty list.
            Data = JsonConvert.DeserializeObject<List<string>>(Settings.Key.GetValue("templates", "[]").ToString());
        }

        public static void SaveTemplates()
        {
            Settings.Key.SetValue("templates", JsonConvert.SerializeObject(Data));
        }
    }
}
