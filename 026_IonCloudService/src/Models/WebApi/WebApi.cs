namespace Ion.Cloud.Service.Models.WebApi;

public enum StatusCode
{
    Ok = 0
}

public class IonStatus
{
    public StatusCode Code { get; set; }
}

public class IonResult<T>
{
    public IonStatus Status { get; set; }

    public T Value { get; set; }
}

public class LockToken
{
    public string Token { get; set; }
}

public class ApiError
{
    public string ErrorCode { get; set; }

    public string Text { get; set; }
}

/// <summary>
/// Answer of a path check: a negative Code means failure, described by Error.
/// </summary>
public class PathCheckResult
{
    public int Code { get; set; }

    public ApiError Error { get; set; }
}
