/*
 * Adds Clear to ConcurrentQueue<T>, dequeuing and discarding items until the queue reports empty.
 */
namespace Ion.Sdk.Shared
{
	using System.Collections.Concurrent;

	internal static class QueueExtenstions
	{
        #region Methods

        public static void Clear<T>(this ConcurrentQueue<T> concurrentQueue)
		{
			while (!concurrentQueue.IsEmpty)
			{
				concurrentQueue.TryDequeue(out T item);
			}
		}

        #endregion
	}
}
