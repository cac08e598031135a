using System.Reflection;
using System.Xml.Linq;
using Xunit;



/// <summary>
/// The screens' markup against the compiled program: on Windows the XAML compiler wires every
/// handler the markup names and stops the build when the code-behind lacks one; here the
/// stand-in generates no wiring, so this test holds the markup to the same rule.
/// </summary>
public class MarkupTests
{
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
    static readonly string[] WinUiNamespaces = { "Microsoft.UI.Xaml", "Microsoft.UI.Xaml.Controls", "Microsoft.UI.Xaml.Controls.Primitives", "Microsoft.UI.Xaml.Shapes", "Microsoft.UI.Xaml.Documents", "Microsoft.UI.Xaml.Media" };

    static string SourceFolder()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "EagleSystem.sln"))) dir = dir.Parent;
        return Path.Combine(dir.FullName, "EagleManager", "src");
    }

    static Type ElementType(XElement element, Assembly program)
    {
        string ns = element.Name.NamespaceName, name = element.Name.LocalName;
        if (ns.StartsWith("using:")) return program.GetType(ns[6..] + "." + name) ?? Type.GetType($"{ns[6..]}.{name}, {ns[6..]}");
        var winui = typeof(Microsoft.UI.Xaml.Controls.Button).Assembly;
        return WinUiNamespaces.Select(n => winui.GetType(n + "." + name)).FirstOrDefault(t => t != null);
    }

    [Fact]
    public void EveryHandlerTheMarkupNames_IsWrittenInItsCodeBehind()
    {
        var program = typeof(EagleManager.App).Assembly;
        var missing = new List<string>();
        foreach (string file in Directory.EnumerateFiles(SourceFolder(), "*.xaml", SearchOption.AllDirectories))
        {
            var root = XDocument.Load(file).Root;
            string cls = (string?)root.Attribute(X + "Class");
            if (cls == null) continue;
            Type owner = program.GetType(cls) ?? throw new Exception($"{file}: no class {cls}");
            foreach (var element in root.DescendantsAndSelf().Where(e => !e.Ancestors().Any(a => a.Name.LocalName.EndsWith("Template"))))
            {
                Type type = ElementType(element, program);
                if (type == null) continue;
                foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == XNamespace.None))
                {
                    EventInfo evt = type.GetEvent(attribute.Name.LocalName);
                    if (evt == null || attribute.Value.StartsWith("{")) continue;
                    int parameters = evt.EventHandlerType.GetMethod("Invoke").GetParameters().Length;
                    bool found = owner.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                        .Any(m => m.Name == attribute.Value && m.GetParameters().Length == parameters);
                    if (!found) missing.Add($"{Path.GetFileName(file)}: {element.Name.LocalName}.{evt.Name}=\"{attribute.Value}\"");
                }
            }
        }
        Assert.Empty(missing);
    }

    [Fact]
    public void EveryStringKeyTheCodeReads_HasItsText()
    {
        var keys = Directory.EnumerateFiles(SourceFolder(), "*.cs", SearchOption.AllDirectories)
            .Where(f => !f.EndsWith(".g.cs"))
            .SelectMany(f => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(f), "\"([A-Za-z0-9_]+)\"\\.GetLocalized\\(\\)").Select(m => m.Groups[1].Value))
            .Distinct().ToList();
        Assert.NotEmpty(keys);
        Assert.Empty(keys.Where(k => EagleManager.Extensions.StringExtensions.GetLocalized(k) == k));
    }
}
