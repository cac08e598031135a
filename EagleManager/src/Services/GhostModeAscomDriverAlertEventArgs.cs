/*
 * Event data that holds three string lists, each settable after construction.
 */
using System;
using System.Collections.Generic;

namespace EagleManager.Services;

public class GhostModeAscomDriverAlertEventArgs : EventArgs {
    public List<string> DriverName { get; set; }
    public List<string> CurrentRev { get; set; }
    public List<string> RequiredRev { get; set; }
    /// <summary>
    /// The constructor sets nothing, so all three lists stay null until assigned.
    /// </summary>
    public GhostModeAscomDriverAlertEventArgs() { }
}
