/*
 * Event payload of light parameters, all plain integers: a Unix timestamp in UnixTS, values paired
 * by the suffixes 1 and 2, and Nr, M and Nmean.
 */
namespace EagleManager.Contracts.Services;

public class GetLightParametersAnswerReceivedEventArgs : EventArgs
{
    public int UnixTS { get; set; }
    public int Ndark1 { get; set; }
    public int Ndark2 { get; set; }
    public int Tdark1 { get; set; }
    public int Tdark2 { get; set; }
    public int Eoffs1 { get; set; }
    public int Eoffs2 { get; set; }
    public int Nr { get; set; }
    public int M { get; set; }
    public int Nmean { get; set; }
}
