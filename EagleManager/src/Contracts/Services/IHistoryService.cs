/*
 * Exposes recorded histories as read-only lists. There are single series for supply voltage,
 * current, power, long-term power and motion, per-entity series for outputs and sky brightness,
 * bool series for port states, and Last for the latest values.
 */
using EagleManager.Data;

namespace EagleManager.Contracts.Services
{
    public interface IHistoryService
    {
        HistoryList<double> SupplyVoltages { get; }
        HistoryList<double> SupplyCurrents { get; }
        HistoryList<double> SupplyPowers { get; }
        HistoryList<double> LongSupplyPowers { get; }
        EntityList<HistoryList<double>> OutputVoltages { get; }
        EntityList<HistoryList<double>> OutputCurrents { get; }
        EntityList<HistoryList<double>> OutputPowers { get; }
        EntityList<HistoryList<double>> SkyBrightnesses { get; }
        HistoryList<double> Motions { get; }
        HistoryList<bool> InputPortActives { get; }
        HistoryList<bool> OutputPortActives { get; }

        HistoryLastData Last { get; }
    }
}
