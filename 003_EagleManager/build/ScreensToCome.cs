// Placeholders, not the project's code: the screens that MainWindow and the pages name but the first
// commit lacks (Eagle4Page has no markup, Eagle6Page's markup is incomplete, Eagle5Page's handlers are
// written nowhere) come with the next issue.
// Until then these empty declarations let the rest of the screens compile; delete this file, and its
// line in EagleManager.csproj, when those screens join.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace EagleManager.Views
{
    public sealed partial class Eagle6Page : Page { }
}
