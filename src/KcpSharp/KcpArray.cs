using System;

namespace KcpSharp
{
    /// <summary>
    /// A growing array: the pieces of one message as handed to or taken from the KCP engine.
    /// </summary>
    public class KcpArray<T>
    {
        T[] mItems = new T[4];
        int mCount;

        public int Count { get { return mCount; } }

        public T this[int index]
        {
            get
            {
                if ((uint)index >= (uint)mCount)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return mItems[index];
            }
        }

        public void Add(T item)
        {
            if (mCount == mItems.Length)
            {
                Array.Resize(ref mItems, mCount * 2);
            }
            mItems[mCount++] = item;
        }
    }
}
