using EagleManager.Services.Boards;

namespace EagleManager.Contracts.Services;

/// <summary>
/// Controls the serial connection of a board.
/// </summary>
public interface ISerialBoardService : IDisposable
{
    /// <summary>
    /// Gets or sets the maximum time it takes to establish a connection with the board.
    /// </summary>
    int ConnectionTimeout { get; set; }

    /// <summary>
    /// Gets a value indicating whether the serial port connection is open.
    /// </summary>
    bool IsConnected { get; }

    /// <summary>
    /// Gets the name of the current serial port.
    /// </summary>
    string PortName { get; }

    /// <summary>
    /// Fires after TryConnectAsync succeeds.
    /// </summary>
    event EventHandler? Connected;

    /// <summary>
    /// Hands over text received from the board as a string.
    /// </summary>
    event EventHandler<string>? DataReceived;

    event EventHandler? Disconnected;

    void SendCommand(string commandText);
    /// <summary>
    /// Returns false instead of throwing when the board cannot be reached within ConnectionTimeout.
    /// </summary>
    Task<bool> TryConnectAsync();

    void Disconnect();
}
