using System;
using System.Collections.Generic;

namespace Quest.Shared.DependencyInjection
{
    /// <summary>
    /// The services of one platform, keyed by the type they are registered and asked for as.
    /// </summary>
    public sealed class DependencyInjectionContainer
    {
        private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

        public void Register<T>(T service)
        {
            lock (m_services)
            {
                m_services[typeof(T)] = service;
            }
        }

        /// <summary>
        /// Where no service is registered for T, one is made with T's parameterless constructor
        /// and kept for later requests.
        /// </summary>
        public T Get<T>()
        {
            lock (m_services)
            {
                object service;

                if (!m_services.TryGetValue(typeof(T), out service))
                {
                    service = Activator.CreateInstance<T>();
                    m_services.Add(typeof(T), service);
                }

                return (T)service;
            }
        }
    }
}
