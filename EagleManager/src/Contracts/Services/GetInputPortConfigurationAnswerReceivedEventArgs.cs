/*
 * Event payload describing an input port's configuration: the action it triggers, whether polarity
 * is normally closed, and two sets of seven flags.
 */
namespace EagleManager.Contracts.Services;

public class GetInputPortConfigurationAnswerReceivedEventArgs : EventArgs
{
    public EagleInputPortAction eagleAction { get; set; }
    public bool polarityNC { get; set; }
    /// <summary>
    /// enable1 to enable7 and disable1 to disable7 are independent flags, and nothing here stops
    /// one number from having both set.
    /// </summary>
    public bool enable1 { get; set; }
    public bool enable2 { get; set; }
    public bool enable3 { get; set; }
    public bool enable4 { get; set; }
    public bool enable5 { get; set; }
    public bool enable6 { get; set; }
    public bool enable7 { get; set; }
    public bool disable1 { get; set; }
    public bool disable2 { get; set; }
    public bool disable3 { get; set; }
    public bool disable4 { get; set; }
    public bool disable5 { get; set; }
    public bool disable6 { get; set; }
    public bool disable7 { get; set; }
}
