namespace EagleManager.Contracts.Services;

/// <summary>
/// REST request message listener and answer service
/// </summary>

public interface IHttpServerService
{
    void Start();

    void Stop();
}
