using System;
using InterLayer.Common.Interfaces;

namespace InterLayer.Core
{
    /// <summary>
    /// A definition entity of any kind, seen without its own type.
    /// </summary>
    [Serializable]
    public abstract class BaseCoreEntity : ICoreEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
