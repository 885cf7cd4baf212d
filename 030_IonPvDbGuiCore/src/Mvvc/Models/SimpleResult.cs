namespace Ion.PvDbGui.Core.Mvvc.Models;

/// <summary>
/// Outcome of a check or save: success flag, a payload in both cases and a message on failure.
/// </summary>
public class SimpleResult<T>
{
    private SimpleResult(bool isSuccess, T payload, string? message)
    {
        IsSuccess = isSuccess;
        Payload = payload;
        Message = message;
    }

    public bool IsSuccess { get; }

    public T Payload { get; }

    public string? Message { get; }

    public static SimpleResult<T> Success(T payload) => new(true, payload, null);

    public static SimpleResult<T> Failure(T payload, string? message) => new(false, payload, message);
}
