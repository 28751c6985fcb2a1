// Stand-in for Unity Localization: string tables filled by the host, and strings looked up in them.
using System.Collections.Generic;
using UnityEngine.Localization.Settings;

namespace UnityEngine.Localization
{
    public class LocalizedString
    {
        public string TableReference { get; set; }
        public string TableEntryReference { get; set; }

        public string GetLocalizedString()
        {
            return LocalizationSettings.StringDatabase[(TableReference, TableEntryReference)];
        }
    }
}

namespace UnityEngine.Localization.Settings
{
    public static class LocalizationSettings
    {
        public static Dictionary<(string, string), string> StringDatabase { get; } = new Dictionary<(string, string), string>();
    }
}
