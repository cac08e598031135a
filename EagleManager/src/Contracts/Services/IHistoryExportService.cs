/*
 * Exposes only InitializeAsync, which callers await to start the service.
 */
namespace EagleManager.Contracts.Services;

public interface IHistoryExportService
{
    Task InitializeAsync();
}
