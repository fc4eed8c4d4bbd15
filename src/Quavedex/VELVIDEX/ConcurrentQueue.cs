/*
 * A Queue<T> wrapper whose enqueue, dequeue, peek, clear, copy and enumeration all lock the inner
 * queue's SyncRoot, so several threads can share it.
 */
using System.Collections;
using System.Collections.Generic;

namespace Quavedex.VELVIDEX
{
	public class ConcurrentQueue<T> : ICollection, IEnumerable<T>
	{
		readonly Queue<T> _queue;

		public ConcurrentQueue()
		{
			_queue = new Queue<T>();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void CopyTo(System.Array array, int index)
		{
			lock (SyncRoot)
			{
				((ICollection)_queue).CopyTo(array, index);
			}
		}

		/// <summary>
		/// Read without taking the lock.
		/// </summary>
		public int Count { get { return _queue.Count; } }

		public object SyncRoot { get { return ((ICollection)_queue).SyncRoot; } }

		public bool IsSynchronized { get { return true; } }

		public IEnumerator<T> GetEnumerator()
		{
			// The lock is held across every yield, so other threads' calls block until the
			// enumeration finishes.
			lock (SyncRoot)
			{
				foreach (var item in _queue)
				{
					yield return item;
				}
			}
		}

		public void Enqueue(T item)
		{
			lock (SyncRoot)
			{
				_queue.Enqueue(item);
			}
		}

		public T Dequeue()
		{
			lock (SyncRoot)
			{
				// An empty queue throws InvalidOperationException here, as Queue<T> does.
				return _queue.Dequeue();
			}
		}

		public T Peek()
		{
			lock (SyncRoot)
			{
				return _queue.Peek();
			}
		}

		public void Clear()
		{
			lock (SyncRoot)
			{
				_queue.Clear();
			}
		}
	}
}
