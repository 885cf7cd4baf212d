using System.Collections.Generic;

namespace Manager.Util
{
    /// <summary>
    /// A list with a current position that steps forward and back. A circular list goes on from its last item to its
    /// first and back; another stays at its ends.
    /// </summary>
    public class NavigationList<T> : List<T>
    {
        private readonly bool circular;

        public NavigationList(bool circular)
        {
            this.circular = circular;
        }

        public int CurrentIndex { get; set; }

        /// <summary>
        /// The item at the current position; the default when the position is outside the list.
        /// </summary>
        public T Current => CurrentIndex >= 0 && CurrentIndex < Count ? this[CurrentIndex] : default(T);

        /// <summary>
        /// Steps forward and gives the item there.
        /// </summary>
        public T MoveNext
        {
            get
            {
                if (CurrentIndex < Count - 1)
                {
                    CurrentIndex++;
                }
                else if (circular)
                {
                    CurrentIndex = 0;
                }

                return Current;
            }
        }

        /// <summary>
        /// Steps back and gives the item there.
        /// </summary>
        public T MovePrevious
        {
            get
            {
                if (CurrentIndex > 0)
                {
                    CurrentIndex--;
                }
                else if (circular)
                {
                    CurrentIndex = Count - 1;
                }

                return Current;
            }
        }
    }
}
