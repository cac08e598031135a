namespace EagleManager.Controls;

/// <summary>
/// Edits the startup or shutdown configuration of the EagleLe: the same ports, USB ports, dark mode
/// and USB delay as the Eagle4, in the Eagle4 editor's markup.
/// </summary>
public sealed class EagleLeButtonsConfigurationEditor : Eagle4ButtonsConfigurationEditor
{
}
