namespace EagleManager.Controls;

/// <summary>
/// Edits the startup or shutdown configuration of the Eagle6: the same ports, USB ports, dark mode
/// and USB delay as the Eagle4, in the Eagle4 editor's markup.
/// </summary>
public sealed class Eagle6ButtonsConfigurationEditor : Eagle4ButtonsConfigurationEditor
{
}
