/*
 * Binary min-heap stored in a List, with the root at index 0 and the children of index i at 2i+1
 * and 2i+2. Enqueue sifts a new item up and Dequeue sifts the moved last item down. Both use Swap,
 * which also moves the caller's index to the new position.
 */
using System;
using System.Collections.Generic;

namespace LuaFramework
{
	public class MinHeap<T> where T : IComparable
	{
		public List<T> _data;

		public MinHeap()
		{
			this._data = new List<T>();
		}

		public MinHeap(int capacity)
		{
			this._data = new List<T>(capacity);
		}

		public void Enqueue(T item)
		{
			this._data.Add(item);
			int num = this._data.Count - 1;
			while (num > 0)
			{
				int num2 = (num - 1) / 2;
				// A tie ends the climb, so an item equal to its parent stays below it.
				if (this._data[num].CompareTo(this._data[num2]) >= 0)
				{
					break;
				}
				this.Swap(ref this._data, ref num, ref num2);
			}
		}

		public T Dequeue()
		{
			if (this._data.Count == 0)
			{
				throw new InvalidOperationException("Heap Empty");
			}
			int num = this._data.Count - 1;
			T result = this._data[0];
			this._data[0] = this._data[num];
			this._data.RemoveAt(num);
			int i = 0;
			// num becomes the last valid index; with one item it drops to -1, and the loop ends at
			// once.
			num--;
			while (true)
			{
				int num2 = i * 2 + 1;
				if (num2 > num)
				{
					break;
				}
				int num3 = num2 + 1;
				if (num3 <= num)
				{
					T t = this._data[num3];
					if (t.CompareTo(this._data[num2]) < 0)
					{
						num2 = num3;
					}
				}
				if (this._data[i].CompareTo(this._data[num2]) <= 0)
				{
					break;
				}
				this.Swap(ref this._data, ref i, ref num2);
			}
			return result;
		}

		public T Peek()
		{
			if (this._data.Count == 0)
			{
				throw new InvalidOperationException("Heap Empty");
			}
			return this._data[0];
		}

		public T At(int index)
		{
			return this._data[index];
		}

		public void Remove(T obj)
		{
			this._data.Remove(obj);
		}

		public void Clear()
		{
			this._data.Clear();
		}

		public T[] ToArray()
		{
			return this._data.ToArray();
		}

		/// <summary>
		/// Returns the live list, not a copy; At reads the same list by heap position.
		/// </summary>
		public List<T> ToList()
		{
			return this._data;
		}

		public int Count()
		{
			return this._data.Count;
		}

		private void Swap(ref List<T> data, ref int x, ref int y)
		{
			T t = data[x];
			data[x] = data[y];
			data[y] = t;
			x = y;
		}
	}
}
