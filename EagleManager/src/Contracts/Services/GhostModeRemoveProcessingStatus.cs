/*
 * States of removing ghost mode: ready, started, done, error, or INVALID.
 */
namespace EagleManager.Contracts.Services;

public enum GhostModeRemoveProcessingStatus
{
    Ready,
    Started,
    Done,
    Error,
    INVALID
}
