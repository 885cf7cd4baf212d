using System;
using System.Text;

namespace Ion.Tools.Updates
{
    /// <summary>
    /// A dotted sequence of unsigned parts, compared part by part from the left.
    /// </summary>
    public class VersionNumber : IComparable<VersionNumber>
    {
        // Primary version is the entire version number
        private readonly uint[] versions;

        /// <summary>
        /// The array is used as passed, without a copy or check; an empty array makes ToString
        /// throw.
        /// </summary>
        public VersionNumber(uint[] versionNumbers)
        {
            this.versions = versionNumbers;
        }

        //Uses string as a version value
        public VersionNumber(string value)
        {
            // Split always returns at least one element, so the length check below never fires; an
            // empty part such as in "1..2" fails to parse.
            string[] strVerSeq = value.Split('.');
            if (strVerSeq.Length == 0)
            {
                throw new ArgumentException("Bad format!");
            }

            this.versions = new uint[strVerSeq.Length];

            for (int i = 0; i < strVerSeq.Length; i++)
            {
                if (!uint.TryParse(strVerSeq[i], out versions[i]))
                {
                    throw new ArgumentException("Bad format!");
                }
            }
        }

        // Compares the major built-in version from the supplied version
        public int CompareTo(VersionNumber other)
        {
            if (other == null) return 1;

            // Missing trailing parts count as zero: "1.2" is older than "1.2.5" and equals "1.2.0".
            int n = Math.Max(this.versions.Length, other.versions.Length);

            for (int i = 0; i < n; i++)
            {
                uint mine = i < this.versions.Length ? this.versions[i] : 0u;
                uint theirs = i < other.versions.Length ? other.versions[i] : 0u;
                if (mine > theirs) return 1;
                if (mine < theirs) return -1;
            }

            return 0;
        }

        // Returns the version number as a string
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < this.versions.Length - 1; i++)
            {
                sb.Append(this.versions[i]);
                sb.Append('.');
            }

            sb.Append(this.versions[this.versions.Length - 1]);
            return sb.ToString();
        }
    }
}
