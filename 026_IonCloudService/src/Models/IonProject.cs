namespace Ion.Cloud.Service.Models;

/// <summary>
/// A project in the cloud; its key is the first part of the paths of its content.
/// </summary>
public class IonProject
{
    public IonProject(string id, string projectKey, string name)
    {
        Id = id;
        ProjectKey = projectKey;
        Name = name;
    }

    public string Id { get; }

    public string ProjectKey { get; }

    public string Name { get; }
}
