/*
 * Checks the factory that names key-value stores and the provider that holds one global factory.
 * Creating a store under a name already used returns the same store, and GetStore finds it. Blank,
 * null or unknown names fail. Transient values live per store until cleared, and MemoryStore
 * ignores persisted values, so only the base behaviour is under test.
 */
using System;
using System.Collections.Generic;
using Velvario.KeyValueStore;
using Xunit;

namespace GalraLix.Tests.Parts
{
    public class KeyValueStoreTests
    {
        class MemoryStore : AbstractKeyValueStore
        {
            public override void Set(string key, object value) { }
            /// <summary>
            /// Get always returns the caller's default, so nothing persists between calls.
            /// </summary>
            public override T Get<T>(string key, T defaultValue = default) => defaultValue;
        }

        class MemoryFactory : AbstractKeyValueStoreFactory
        {
            public int Made;
            protected override IKeyValueStore CreateStoreInstance(string name) { Made++; return new MemoryStore(); }
        }

        [Fact]
        public void NamedStoresAreMadeOnceAndFoundAgain()
        {
            var factory = new MemoryFactory();
            // RegisterFactory sets a global, so this also changes what GetFactory returns for
            // later tests.
            KeyValueStoreFactoryProvider.RegisterFactory(factory);

            var store = KeyValueStoreFactoryProvider.GetFactory().CreateStore("settings");
            Assert.Same(store, factory.CreateStore("settings"));
            Assert.Same(store, factory.GetStore("settings"));
        }

        [Fact]
        public void TransientValuesStayPerStoreUntilCleared()
        {
            var factory = new MemoryFactory();
            var a = factory.CreateStore("a");
            var b = factory.CreateStore("b");

            a.SetTransient("k", "value");
            Assert.Equal("value", a.GetTransient<string>("k"));
            Assert.Null(b.GetTransient<string>("k"));
            // A stored string asked for as an int yields the given default 5 rather than failing.
            Assert.Equal(5, a.GetTransient("k", 5));

            a.ClearTransient();
            Assert.Equal("none", a.GetTransient("k", "none"));
        }

        [Fact]
        public void BlankOrUnknownNamesAndNoFactoryAreRefused()
        {
            var factory = new MemoryFactory();
            Assert.Throws<ArgumentException>(() => factory.CreateStore(" "));
            Assert.Throws<ArgumentException>(() => factory.GetStore(null));
            Assert.Throws<KeyNotFoundException>(() => factory.GetStore("never-made"));
            Assert.Throws<ArgumentNullException>(() => KeyValueStoreFactoryProvider.RegisterFactory(null));

            // The provider's static _factory is cleared by reflection to reach the no-factory
            // case, then restored so other tests keep the registered factory.
            var field = typeof(KeyValueStoreFactoryProvider).GetField("_factory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var saved = field.GetValue(null);
            field.SetValue(null, null);
            try { Assert.Throws<InvalidOperationException>(() => KeyValueStoreFactoryProvider.GetFactory()); }
            finally { field.SetValue(null, saved); }
        }
    }
}
