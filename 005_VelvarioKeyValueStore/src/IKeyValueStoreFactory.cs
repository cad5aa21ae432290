/*
 * Contract for building a store under a name and fetching it again by that name.
 */
namespace Velvario.KeyValueStore
{
    public interface IKeyValueStoreFactory
    {
        IKeyValueStore CreateStore(string name);

        IKeyValueStore GetStore(string name);
    }
}
