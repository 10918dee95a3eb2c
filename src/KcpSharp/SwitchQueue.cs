using System.Collections.Generic;

namespace KcpSharp
{
    /// <summary>
    /// Two queues: producers push on one under a lock, the single consumer swaps them with Switch and then
    /// pops from its own without one.
    /// </summary>
    public class SwitchQueue<T>
    {
        readonly object mLock = new object();
        Queue<T> mProduce;
        Queue<T> mConsume;

        public SwitchQueue() : this(16) { }

        public SwitchQueue(int capacity)
        {
            mProduce = new Queue<T>(capacity);
            mConsume = new Queue<T>(capacity);
        }

        public void Push(T item)
        {
            lock (mLock)
            {
                mProduce.Enqueue(item);
            }
        }

        public T Pop()
        {
            return mConsume.Dequeue();
        }

        /// <summary>
        /// Hands the pushed items to the consumer once it has taken all the earlier ones.
        /// </summary>
        public void Switch()
        {
            lock (mLock)
            {
                if (mConsume.Count == 0)
                {
                    Queue<T> temp = mConsume;
                    mConsume = mProduce;
                    mProduce = temp;
                }
            }
        }

        /// <summary>
        /// Nothing left on the consumer's side.
        /// </summary>
        public bool Empty()
        {
            return mConsume.Count == 0;
        }

        /// <summary>
        /// Nothing on either side.
        /// </summary>
        public bool AbsoluteEmpty()
        {
            lock (mLock)
            {
                return mConsume.Count == 0 && mProduce.Count == 0;
            }
        }
    }
}
