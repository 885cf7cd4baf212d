/*
 * Disposable type whose Dispose only sets a flag; it releases no resources.
 */
using System;

namespace CommonControls.Helper
{
    public class  EventsManager: IDisposable
    {
        #region Disposing

        // To detect redundant calls!!!
        private bool disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        } 

        #endregion
    }
}
