namespace Ion.Cloud.Service.Models.Delegates;

/// <summary>
/// Reports the bytes transferred so far and the total, when known.
/// </summary>
public delegate void StreamProgressDelegate(long current, long? total);
