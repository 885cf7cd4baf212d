/*
 * Defines named windings, each holding four terminal labels keyed 0 to 3, and groups them under a
 * named Standard. The ANSI instance is pre-filled with one winding per WindingName. Terminals
 * turns its labels into the three pairs used by the Ra, Rb and Rc getters.
 */
using System.Collections.Generic;
using System.Linq;

namespace PRIVATRA
{
    public class PrivatraHelper
    {
        public class Winding
        {
            public Terminals Terminals { get; set; } = new Terminals();

            public WindingName WindingName { get; set; }
            public Winding(WindingName name, string terminal1, string terminal2, string terminal3, string terminal4)
            {
                WindingName = name;
                // Keys 0 to 3 are filled here. The Ra, Rb and Rc getters read only keys 1 to 3, so
                // key 0 appears only in ToString.
                Terminals[0] = terminal1;
                Terminals[1] = terminal2;
                Terminals[2] = terminal3;
                Terminals[3] = terminal4;
            }
            public override string ToString()
            {
                return string.Join(", ", Terminals.Values);
            }
        }

        public class Terminals : Dictionary<int, string>
        {
            /// <summary>
            /// The three pairs rotate through keys 1 to 3, so the ANSI primary gives "H1 - H3"
            /// here. Any missing key throws KeyNotFoundException.
            /// </summary>
            public string GetRa()
            {
                return this[1] + " - " + this[3];
            }

            public string GetRb()
            {
                return this[2] + " - " + this[1];
            }

            public string GetRc()
            {
                return this[3] + " - " + this[2];
            }
        }

        public class Windings : List<Winding>
        {
            public Windings() : base()
            {

            }
        }

        public class Standard
        {
            /// <summary>
            /// The collection initializer adds to the get-only Windings list, one winding per
            /// WindingName value.
            /// </summary>
            public static readonly Standard ANSI = new Standard("ANSI")
            {
                Windings = { new Winding(WindingName.Primar, "H0", "H1", "H2", "H3"), new Winding(WindingName.Secundar, "XO", "X1", "X2", "X3"), new Winding(WindingName.Terciar, "TO", "T1", "T2", "T3") }
            };

            public Windings Windings { get; } = new Windings();

            public Standard(string name)
            {
                Name = name;
            }

            public string Name { get; }

            /// <summary>
            /// Returns null when no winding has that name, and the first match when several do.
            /// </summary>
            public Winding GetWindingByName(WindingName _windingName) => 
                Windings.FirstOrDefault(x=>x.WindingName == _windingName);

        }

        public enum WindingName
        {
            Primar,
            Secundar,
            Terciar
        }
    }
}
