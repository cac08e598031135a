namespace EagleManager.Contracts.Services;

/// <summary>
/// REST request message listener and answer service
/// Start and Stop are synchronous and return nothing, so callers cannot tell success from the
/// return type.
/// </summary>

public interface IHttpServerService
{
    void Start();

    void Stop();
}
