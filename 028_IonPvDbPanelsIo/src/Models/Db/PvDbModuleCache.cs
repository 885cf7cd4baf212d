/*
 * Keeps one module list per QType in memory. Get returns null for a missing type and otherwise
 * hands back the stored list itself.
 */
using System.Collections.Generic;

namespace Ion.PvDb.PanelsIo.Models.Db;

public class PvDbModuleCache
{
	private IDictionary<QType, List<PvIoModule>> _cache = new Dictionary<QType, List<PvIoModule>>();

	/// <summary>
	/// Dictionary.Add throws ArgumentException when the QType is already present, so ClearCache
	/// must run before a list is replaced.
	/// </summary>
	public void Add(QType qType, List<PvIoModule> modules)
	{
		_cache.Add(qType, modules);
	}

	public List<PvIoModule>? Get(QType qType)
	{
		if (!_cache.ContainsKey(qType)) return null;

		return _cache[qType];
	}

	public void ClearCache(QType qType)
	{
		_cache.Remove(qType);
	}

	public bool ContainsKey(QType qType)
	{
		return _cache.ContainsKey(qType);
	}
}
