using System.Collections.Generic;
using Manager.Database.GUIDataHelper;

namespace Manager.Database
{
    /// <summary>
    /// The user who made a measurement.
    /// </summary>
    public class UserData
    {
        public string GuId { get; set; }

        public string Name { get; set; }
    }

    public class Users : List<UserData>
    {
    }

    public class UserDataComparer : IEqualityComparer<UserData>
    {
        public bool Equals(UserData x, UserData y) => x?.GuId == y?.GuId;

        public int GetHashCode(UserData obj) => obj.GuId?.GetHashCode() ?? 0;
    }

    /// <summary>
    /// The instruments a project's measurements were made with.
    /// </summary>
    public class Instruments : List<Instrument>
    {
        /// <summary>
        /// True when the measurements were made by virtual instruments only (no instrument with a serial number).
        /// </summary>
        public bool IsVirtual()
        {
            return Count > 0 && TrueForAll(a => a.IsVirtual);
        }
    }

    public class InstrumentComparer : IEqualityComparer<Instrument>
    {
        public bool Equals(Instrument x, Instrument y) => x?.GuId == y?.GuId;

        public int GetHashCode(Instrument obj) => obj.GuId?.GetHashCode() ?? 0;
    }
}
