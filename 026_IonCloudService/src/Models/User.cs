namespace Ion.Cloud.Service.Models;

/// <summary>
/// The signed-in cloud user.
/// </summary>
public class User
{
    public string Id { get; set; }

    public string Name { get; set; }
}
