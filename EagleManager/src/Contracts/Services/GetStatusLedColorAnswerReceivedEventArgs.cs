/*
 * Event payload carrying the status LED color as an EagleBoardStatusLedColor value.
 */
using EagleManager.Extensions;
using System;

namespace EagleManager.Contracts.Services
{
    public class GetStatusLedColorAnswerReceivedEventArgs : EventArgs
    {
        public EagleBoardStatusLedColor StatusLedColor { get; set; }
    }
}
