/*
 * Holds one process-wide factory in a static field; RegisterFactory must be called before
 * GetFactory, which otherwise throws.
 */
using System;

namespace Velvario.KeyValueStore
{
    public static class KeyValueStoreFactoryProvider
    {
        private static IKeyValueStoreFactory _factory;

        public static void RegisterFactory(IKeyValueStoreFactory factory)
        {
            // Rejecting null keeps GetFactory from ever returning null; registering again replaces
            // the earlier factory.
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public static IKeyValueStoreFactory GetFactory()
        {
            if (_factory == null)
                throw new InvalidOperationException("Factory not registered. Call RegisterFactory first.");

            return _factory;
        }
    }
}
