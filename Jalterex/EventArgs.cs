/*
 * Event argument carrying one value, fixed at construction and read back through Value.
 */
using System;

namespace Jalterex
{
    public class EventArgs<T> : System.EventArgs
    {
        private readonly T value;

        public EventArgs(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
        }
    }
}
