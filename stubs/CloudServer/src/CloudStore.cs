// Stand-in for the storage of the cloud file and project API: one user's files and projects kept
// as files under <data>/cloud/<user>/. Every stored version of a file is kept beside it in
// ".versions/<name>/<n>"; names starting with "." are the store's own and never listed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace CloudServer
{
    public sealed class CloudStore
    {
        public const string FilesArea = "files";
        public const string ProjectsArea = "project-files";
        private const string Versions = ".versions";
        private const string ProjectInfo = ".project.json";
        private const string ClientDataFile = ".clientdata.json";

        private static readonly object writeLock = new object();
        private readonly string userRoot;
        private readonly string user;

        public CloudStore(string dataFolder, string user)
        {
            this.user = user;
            userRoot = Path.Combine(dataFolder, "cloud", user);
            Directory.CreateDirectory(Path.Combine(userRoot, "files"));
            Directory.CreateDirectory(Path.Combine(userRoot, "projects"));
        }

        /// <summary>
        /// Thrown for a request the store refuses; Status is the HTTP status to answer with.
        /// </summary>
        public sealed class StoreException : Exception
        {
            public StoreException(int status, string message) : base(message)
            {
                Status = status;
            }

            public int Status { get; }
        }

        public sealed class Content
        {
            public string Type { get; set; }
            public string Id { get; set; }
            public string Path { get; set; }
            public string Name { get; set; }
            public string ProjectKey { get; set; }
            public string Sha256 { get; set; }
            public DateTime? Created { get; set; }
            public DateTime? Modified { get; set; }
            public long Size { get; set; }
            public int Version { get; set; }
            public List<Content> Children { get; set; }
        }

        public sealed class Project
        {
            public string Id { get; set; }
            public string Key { get; set; }
            public string Name { get; set; }
        }

        // Paths

        private static string[] Segments(string path)
        {
            string[] segments = (path ?? "").Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Any(s => s.StartsWith(".")))
            {
                throw new StoreException(400, "Invalid path: " + path);
            }
            return segments;
        }

        private string AreaRoot(string area) => area switch
        {
            FilesArea => Path.Combine(userRoot, "files"),
            ProjectsArea => Path.Combine(userRoot, "projects"),
            _ => throw new StoreException(404, "Unknown area: " + area)
        };

        private string Physical(string area, string[] segments) => Path.Combine(new[] { AreaRoot(area) }.Concat(segments).ToArray());

        private static string VersionsFolder(string physicalFile) =>
            Path.Combine(Path.GetDirectoryName(physicalFile), Versions, Path.GetFileName(physicalFile));

        private static int CurrentVersion(string physicalFile)
        {
            string folder = VersionsFolder(physicalFile);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(f => int.Parse(Path.GetFileName(f))).DefaultIfEmpty(0).Max() : 0;
        }

        private static void CheckName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.StartsWith(".") || name.IndexOfAny(new[] { '/', '\\' }) >= 0)
            {
                throw new StoreException(400, "Invalid name: " + name);
            }
        }

        // Content

        private Content Describe(string area, string[] segments, bool recursive)
        {
            string physical = Physical(area, segments);
            string path = "/" + string.Join("/", segments);
            var content = new Content
            {
                Id = area + ":" + path,
                Path = path,
                Name = segments.Length == 0 ? "" : segments[^1],
                ProjectKey = area == ProjectsArea && segments.Length > 0 ? segments[0] : null
            };
            if (File.Exists(physical))
            {
                content.Type = "file";
                content.Created = File.GetCreationTimeUtc(physical);
                content.Modified = File.GetLastWriteTimeUtc(physical);
                content.Size = new FileInfo(physical).Length;
                content.Version = CurrentVersion(physical);
                using FileStream stream = File.OpenRead(physical);
                content.Sha256 = Convert.ToHexString(SHA256.HashData(stream));
                return content;
            }
            if (!Directory.Exists(physical))
            {
                throw new StoreException(404, "Not found: " + path);
            }
            content.Type = "folder";
            content.Created = Directory.GetCreationTimeUtc(physical);
            content.Modified = Directory.GetLastWriteTimeUtc(physical);
            if (recursive)
            {
                content.Children = List(area, segments).Select(c => Describe(area, Segments(c.Path), true)).ToList();
            }
            return content;
        }

        private List<Content> List(string area, string[] segments)
        {
            string physical = Physical(area, segments);
            if (!Directory.Exists(physical))
            {
                throw new StoreException(404, "Not a folder: /" + string.Join("/", segments));
            }
            return Directory.EnumerateFileSystemEntries(physical)
                .Select(Path.GetFileName)
                .Where(name => !name.StartsWith("."))
                .OrderBy(name => name, StringComparer.Ordinal)
                .Select(name => Describe(area, segments.Append(name).ToArray(), false))
                .ToList();
        }

        public List<Content> List(string area, string path) => List(area, Segments(path));

        public Content Info(string area, string path) => Describe(area, Segments(path), true);

        public void CreateFolder(string area, string path, string name)
        {
            CheckName(name);
            string[] segments = Segments(path);
            if (area == ProjectsArea && segments.Length == 0)
            {
                throw new StoreException(400, "Folders at the root of the projects are projects.");
            }
            string parent = Physical(area, segments);
            if (!Directory.Exists(parent))
            {
                throw new StoreException(404, "Not a folder: " + path);
            }
            string target = Path.Combine(parent, name);
            if (File.Exists(target) || Directory.Exists(target))
            {
                throw new StoreException(400, "Already exists: " + name);
            }
            Directory.CreateDirectory(target);
        }

        /// <summary>
        /// Stores an uploaded file as a new version. With lastVersion the upload is refused (409) when
        /// the stored version has moved on; it is refused (402) when it would exceed the quota.
        /// </summary>
        public Content Upload(string area, string path, string name, int? lastVersion, string uploadedTempFile, long quotaBytes)
        {
            CheckName(name);
            string[] segments = Segments(path);
            string parent = Physical(area, segments);
            if (!Directory.Exists(parent) || (area == ProjectsArea && segments.Length == 0))
            {
                throw new StoreException(404, "Not a folder: " + path);
            }
            string target = Path.Combine(parent, name);
            lock (writeLock)
            {
                int version = File.Exists(target) ? CurrentVersion(target) : 0;
                if (lastVersion.HasValue && lastVersion.Value != version)
                {
                    throw new StoreException(409, $"Version conflict: stored {version}, expected {lastVersion.Value}");
                }
                // The quota counts the current files; the stored older versions are free.
                long used = Directory.EnumerateFiles(userRoot, "*", SearchOption.AllDirectories)
                    .Where(f => !Path.GetRelativePath(userRoot, f).Split(Path.DirectorySeparatorChar).Any(part => part.StartsWith(".")))
                    .Sum(f => new FileInfo(f).Length);
                long replaced = File.Exists(target) ? new FileInfo(target).Length : 0;
                if (used - replaced + new FileInfo(uploadedTempFile).Length > quotaBytes)
                {
                    throw new StoreException(402, "Storage quota exceeded");
                }
                Directory.CreateDirectory(VersionsFolder(target));
                File.Copy(uploadedTempFile, Path.Combine(VersionsFolder(target), (version + 1).ToString()));
                File.Copy(uploadedTempFile, target, true);
            }
            return Describe(area, segments.Append(name).ToArray(), false);
        }

        /// <summary>
        /// The physical file holding the given version (the current one when null).
        /// </summary>
        public string FileForDownload(string area, string path, int? version)
        {
            string physical = Physical(area, Segments(path));
            if (!File.Exists(physical))
            {
                throw new StoreException(404, "Not a file: " + path);
            }
            if (!version.HasValue)
            {
                return physical;
            }
            string versionFile = Path.Combine(VersionsFolder(physical), version.Value.ToString());
            return File.Exists(versionFile) ? versionFile : throw new StoreException(404, $"No version {version} of {path}");
        }

        public void Delete(string area, string path)
        {
            string[] segments = Segments(path);
            if (segments.Length == 0 || (area == ProjectsArea && segments.Length == 1))
            {
                throw new StoreException(400, "The root and projects can't be deleted here.");
            }
            string physical = Physical(area, segments);
            lock (writeLock)
            {
                if (File.Exists(physical))
                {
                    File.Delete(physical);
                    if (Directory.Exists(VersionsFolder(physical)))
                    {
                        Directory.Delete(VersionsFolder(physical), true);
                    }
                }
                else if (Directory.Exists(physical))
                {
                    Directory.Delete(physical, true);
                }
                else
                {
                    throw new StoreException(404, "Not found: " + path);
                }
            }
        }

        public void Rename(string area, string path, string newName)
        {
            CheckName(newName);
            string[] segments = Segments(path);
            if (segments.Length == 0 || (area == ProjectsArea && segments.Length == 1))
            {
                throw new StoreException(400, "The root and projects can't be renamed here.");
            }
            string physical = Physical(area, segments);
            string target = Path.Combine(Path.GetDirectoryName(physical), newName);
            lock (writeLock)
            {
                if (File.Exists(target) || Directory.Exists(target))
                {
                    throw new StoreException(400, "Already exists: " + newName);
                }
                if (File.Exists(physical))
                {
                    File.Move(physical, target);
                    if (Directory.Exists(VersionsFolder(physical)))
                    {
                        Directory.Move(VersionsFolder(physical), VersionsFolder(target));
                    }
                }
                else if (Directory.Exists(physical))
                {
                    Directory.Move(physical, target);
                }
                else
                {
                    throw new StoreException(404, "Not found: " + path);
                }
            }
        }

        // Projects

        public List<Project> Projects() =>
            Directory.GetDirectories(AreaRoot(ProjectsArea))
                .Where(d => File.Exists(Path.Combine(d, ProjectInfo)))
                .Select(d => JsonSerializer.Deserialize<Project>(File.ReadAllText(Path.Combine(d, ProjectInfo))))
                .OrderBy(p => p.Name, StringComparer.Ordinal)
                .ToList();

        /// <summary>
        /// The key is the name with every character but letters, digits, '-' and '_' turned into '-',
        /// numbered when taken.
        /// </summary>
        public Project CreateProject(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new StoreException(400, "Project name missing");
            }
            string baseKey = new string(name.Trim().Select(c => char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '-').ToArray()).TrimStart('.');
            lock (writeLock)
            {
                string key = baseKey;
                for (int i = 2; Directory.Exists(Path.Combine(AreaRoot(ProjectsArea), key)); i++)
                {
                    key = baseKey + "-" + i;
                }
                var project = new Project { Id = Guid.NewGuid().ToString(), Key = key, Name = name };
                Directory.CreateDirectory(Path.Combine(AreaRoot(ProjectsArea), key));
                WriteProject(project);
                return project;
            }
        }

        public void RenameProject(string key, string newName)
        {
            Project project = FindProject(key);
            project.Name = newName;
            WriteProject(project);
        }

        public void DeleteProject(string key)
        {
            FindProject(key);
            Directory.Delete(Path.Combine(AreaRoot(ProjectsArea), key), true);
        }

        private Project FindProject(string key) =>
            Projects().FirstOrDefault(p => p.Key == key) ?? throw new StoreException(404, "No project " + key);

        private void WriteProject(Project project) =>
            File.WriteAllText(Path.Combine(AreaRoot(ProjectsArea), project.Key, ProjectInfo), JsonSerializer.Serialize(project));

        // User

        public object User() => new { id = user, name = user };

        public sealed class Pair
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        public List<Pair> ClientData()
        {
            string file = Path.Combine(userRoot, ClientDataFile);
            return File.Exists(file) ? JsonSerializer.Deserialize<List<Pair>>(File.ReadAllText(file)) : new List<Pair>();
        }

        /// <summary>
        /// Sets the given keys; the others keep their values.
        /// </summary>
        public void SetClientData(List<Pair> pairs)
        {
            lock (writeLock)
            {
                var data = ClientData().ToDictionary(p => p.Key, p => p.Value);
                foreach (Pair pair in pairs)
                {
                    data[pair.Key] = pair.Value;
                }
                File.WriteAllText(Path.Combine(userRoot, ClientDataFile),
                    JsonSerializer.Serialize(data.Select(p => new Pair { Key = p.Key, Value = p.Value }).ToList()));
            }
        }
    }
}
