using System.Xml.Linq;
using CommunityToolkit.Mvvm.DependencyInjection;
using EagleManager.Contracts.Services;

namespace EagleManager.Extensions
{
    public static class StringExtensions
    {
        private static Dictionary<string, string>? _strings;

        /// <summary>
        /// Reads the key from Strings/&lt;language&gt;/Resources.resw beside the program, in the
        /// language chosen in the preferences (en-US when none can be read yet); the files are read
        /// once, so a language change shows after a restart. A missing key gives the key itself.
        /// </summary>
        public static string GetLocalized(this string resourceKey)
        {
            _strings ??= LoadStrings();
            return _strings.TryGetValue(resourceKey, out var value) ? value : resourceKey;
        }

        private static Dictionary<string, string> LoadStrings()
        {
            var language = Language.English;
            try
            {
                language = Ioc.Default.GetService<IPreferencesService>()?.Language ?? language;
            }
            catch (InvalidOperationException)
            {
                // The service provider is not configured yet.
            }
            var folder = language switch
            {
                Language.Italian => "it-IT",
                Language.German => "de-DE",
                Language.French => "fr-FR",
                Language.Spanish => "es-ES",
                Language.Japanese => "ja",
                _ => "en-US"
            };
            Dictionary<string, string> strings = [];
            // English is read first, so a key missing from another language falls back to it.
            foreach (var name in folder == "en-US" ? ["en-US"] : new[] { "en-US", folder })
            {
                var path = Path.Combine(AppContext.BaseDirectory, "Strings", name, "Resources.resw");
                if (!File.Exists(path)) continue;
                foreach (var data in XDocument.Load(path).Root!.Elements("data"))
                    strings[(string)data.Attribute("name")!] = (string?)data.Element("value") ?? string.Empty;
            }
            return strings;
        }
    }
}
