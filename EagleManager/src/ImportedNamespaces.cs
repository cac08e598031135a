// Namespaces that files import with `using` but take nothing from. Declaring them here lets those
// using lines stand as written.
namespace EagleManager.Models { }
namespace EagleManager.Helpers { }
namespace EagleManager.MVVM { }
namespace EagleManager.MVVM.Models { }
namespace EagleManager.Views { }
namespace EagleManager.Views.Controls { }
namespace EagleManager.Services.Settings { }
namespace EagleManager.Communication.Events { }
namespace EagleManager.Core.Models { }
namespace EagleManager.Contracts.Protocol { }
namespace EagleManager.Contracts.Services.Database { }
namespace EagleManager.EagleData.Models.Acquisition { }
namespace EagleManager.CustomControls.Dialogs { }
namespace EagleManager.Messages { }

// Outside libraries' namespaces imported the same way, with nothing taken from them.
namespace NAddressParser { }
namespace CommunityToolkit.WinUI.Controls { }
namespace Innovative.Geometry { }
namespace Accord.Statistics.Distributions.Univariate { }
namespace KSociety.SharpCubeProgrammer { }

// Imported the same way by the screens' code-behind (Eagle3ButtonsConfigurationEditor, OutputPortButton,
// EagleLeSettingsPage), with nothing taken from them.
namespace EagleManager.Services.Interfaces { }
namespace EagleManager.Pages { }
namespace CommunityToolkit.WinUI.Extensions { }

// Imported the same way by Eagle5Page's code-built tree, with nothing taken from them (Eagle6Page's
// code-behind imports the programmer library's namespace above so).
namespace EagleManager.Devices { }
namespace EagleManager.Files { }
namespace EagleManager.Interfaces { }
namespace EagleManager.Localization { }
namespace EagleManager.MotionChart { }
namespace EagleManager.Network { }
namespace EagleManager.Settings { }
namespace EagleManager.Utils { }
namespace EagleManager.Web { }
namespace EagleManager.AppNotifications { }
