namespace Ion.Cloud.Service.Models;

/// <summary>
/// A key-value pair the client keeps in the cloud for the user.
/// </summary>
public class ClientData
{
    public string Key { get; set; }

    public string Value { get; set; }
}
