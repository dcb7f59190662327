using System;

namespace Quest.Shared.Localization
{
    /// <summary>
    /// A localizer over a function. Empty gives the default value for every key.
    /// </summary>
    public class Localizer<TKey, TValue> : ILocalizer<TKey, TValue>
    {
        private static readonly Localizer<TKey, TValue> m_empty = new Localizer<TKey, TValue>(key => default(TValue));

        private readonly Func<TKey, TValue> m_localize;

        public Localizer(Func<TKey, TValue> localize)
        {
            m_localize = localize;
        }

        public static Localizer<TKey, TValue> Empty
        {
            get { return m_empty; }
        }

        public TValue Localize(TKey key)
        {
            return m_localize(key);
        }
    }
}
