using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Database.Autotests
{
    [Serializable]
    public class ATCommands : List<IATCommand>
    {
        /// <summary>
        /// The step the commands belong to; null for the catalogue.
        /// </summary>
        [NonSerialized]
        private IATStep iStep;

        public IATStep IStep { get => iStep; set => iStep = value; }

        /// <summary>
        /// The first command with this Id, null when there is none.
        /// </summary>
        public IATCommand GetById(int id)
        {
            return this.FirstOrDefault(x => x.Id == id);
        }
    }
}
