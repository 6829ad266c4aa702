/*
 * A queue that also remembers the most recently enqueued item and clears it once a dequeue empties
 * the queue. SimpleCount tracks the item count for that purpose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace zenvelin.sbr2
{
    public class QueueLast<T> : Queue<T>
    {
        protected T last;

        protected int SimpleCount { get; private set; }

        public T Last()
        {
            return last;
        }

        /// <summary>
        /// These methods hide rather than override Queue&lt;T&gt;'s methods, so calls through a
        /// Queue&lt;T&gt; reference skip the tracking.
        /// </summary>
        public new void Enqueue(T item)
        {
            last = item;
            SimpleCount++;
            base.Enqueue(item);
        }

        public new T Dequeue()
        {
            if (SimpleCount > 0)
            {
                if (SimpleCount == 1)
                {
                    last = default(T);
                }
                SimpleCount--;
            }

            return base.Dequeue();
        }

        public new void Clear()
        {
            last = default(T);
            SimpleCount = 0;
            base.Clear();
        }

        public QueueLast(int capacity) : base(capacity)
        {
        }
    }

}
