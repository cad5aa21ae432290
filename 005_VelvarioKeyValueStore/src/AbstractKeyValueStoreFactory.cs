/*
 * Base factory that caches one store per name in a concurrent dictionary, with subclasses
 * supplying how a store is built. CreateStore must run for a name before GetStore can return it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Velvario.KeyValueStore
{
    public abstract class AbstractKeyValueStoreFactory : IKeyValueStoreFactory
    {
        private readonly ConcurrentDictionary<string, IKeyValueStore> _namedStores = new ConcurrentDictionary<string, IKeyValueStore>();

        protected abstract IKeyValueStore CreateStoreInstance(string name);

        public IKeyValueStore CreateStore(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("Store name cannot be null or empty.", nameof(name));

            // CreateStoreInstance runs on every call, even for a name already cached; GetOrAdd
            // then returns the cached store and drops the new one.
            return _namedStores.GetOrAdd(name, CreateStoreInstance(name));
        }

        public IKeyValueStore GetStore(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("Store name cannot be null or empty.", nameof(name));

            // Names never passed to CreateStore throw here rather than returning null.
            return _namedStores.TryGetValue(name, out var store) ? store : throw new KeyNotFoundException();
        }
    }
}
