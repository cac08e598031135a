// Stand-in for WinUI3Localizer (not served by the registry here): builds a localizer from a folder
// holding one subfolder per language, each with a Resources.resw (Strings/<language>/Resources.resw).
using System.Xml.Linq;

namespace WinUI3Localizer
{
    public class LocalizerOptions
    {
        public string DefaultLanguage { get; set; } = "en-US";
    }

    public interface ILocalizer
    {
        /// <summary>The string of the key in the language set as DefaultLanguage, else in en-US, else the key.</summary>
        string GetLocalizedString(string uid);
    }

    public class LocalizerBuilder
    {
        private readonly List<string> _folders = [];
        private readonly LocalizerOptions _options = new();

        public LocalizerBuilder AddStringResourcesFolderForLanguageDictionaries(string stringResourcesFolderPath)
        {
            _folders.Add(stringResourcesFolderPath);
            return this;
        }

        public LocalizerBuilder SetOptions(Action<LocalizerOptions> setOptions)
        {
            setOptions(_options);
            return this;
        }

        public Task<ILocalizer> Build() => Task.Run<ILocalizer>(() =>
        {
            var languages = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var folder in _folders.Where(Directory.Exists))
                foreach (var languageFolder in Directory.GetDirectories(folder))
                {
                    var file = Path.Combine(languageFolder, "Resources.resw");
                    if (!File.Exists(file)) continue;
                    var name = Path.GetFileName(languageFolder);
                    if (!languages.TryGetValue(name, out var strings)) languages[name] = strings = [];
                    foreach (var data in XDocument.Load(file).Root!.Elements("data"))
                        strings[(string)data.Attribute("name")!] = (string?)data.Element("value") ?? string.Empty;
                }
            return new Localizer(languages, _options.DefaultLanguage);
        });

        private sealed class Localizer(Dictionary<string, Dictionary<string, string>> languages, string language) : ILocalizer
        {
            public string GetLocalizedString(string uid) =>
                languages.TryGetValue(language, out var strings) && strings.TryGetValue(uid, out var value) ? value
                : languages.TryGetValue("en-US", out strings) && strings.TryGetValue(uid, out value) ? value
                : uid;
        }
    }
}
