/*
 * Base store that leaves persistent Set and Get to subclasses and implements a transient layer
 * itself: an in-memory dictionary where each transient call takes a lock on it, so threads can
 * share it.
 */
using System.Collections.Generic;

namespace Velvario.KeyValueStore
{
    public abstract class AbstractKeyValueStore : IKeyValueStore
    {
        private readonly Dictionary<string, object> _transientStorage = new Dictionary<string, object>();

        public abstract void Set(string key, object value);

        public abstract T Get<T>(string key, T defaultValue = default);

        public void SetTransient(string key, object value)
        {
            lock (_transientStorage)
            {
                _transientStorage[key] = value;
            }
        }

        public T GetTransient<T>(string key, T defaultValue = default)
        {
            lock (_transientStorage)
            {
                // Falls back to the default when the key is missing, the stored value is null, or
                // the value isn't a T, e.g. an int read as string.
                return _transientStorage.TryGetValue(key, out var value) && value is T typedValue
                    ? typedValue
                    : defaultValue;
            }
        }

        public void ClearTransient()
        {
            lock (_transientStorage)
            {
                _transientStorage.Clear();
            }
        }
    }
}
