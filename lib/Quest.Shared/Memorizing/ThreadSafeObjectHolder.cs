using System;
using System.Threading;

namespace Quest.Shared.Memorizing
{
    /// <summary>
    /// Makes its value with the factory once, on first read, whatever thread reads it.
    /// </summary>
    public sealed class ThreadSafeObjectHolder<T>
    {
        private readonly Lazy<T> m_value;

        public ThreadSafeObjectHolder(Func<T> factory)
        {
            m_value = new Lazy<T>(factory, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public T Value
        {
            get { return m_value.Value; }
        }

        public bool IsInitialized
        {
            get { return m_value.IsValueCreated; }
        }
    }
}
