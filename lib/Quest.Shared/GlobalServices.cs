/*
 * Maps each platform to its own service container, creating one on the first request and returning
 * that same container afterward; Get<T> reads a service straight from it as platform.Get<T>().
 */
using System.Collections.Generic;

using Quest.Shared.DependencyInjection;

namespace Quest.Shared
{
    /// <summary>
    /// Keeps one service container per platform, made on its first request.
    /// </summary>
    public static class GlobalServices
    {
        private static readonly Dictionary<ProviderPlatforms, DependencyInjectionContainer> m_containers =
            new Dictionary<ProviderPlatforms, DependencyInjectionContainer>();

        public static DependencyInjectionContainer GetContainer(ProviderPlatforms platform)
        {
            // The lock keeps two threads asking for a new platform at once from making two
            // containers or adding the key twice.
            lock (m_containers)
            {
                DependencyInjectionContainer container;

                if (!m_containers.TryGetValue(platform, out container))
                {
                    container = new DependencyInjectionContainer();
                    m_containers.Add(platform, container);
                }

                return container;
            }
        }

        public static T Get<T>(this ProviderPlatforms platform)
        {
            return GetContainer(platform).Get<T>();
        }
    }
}
