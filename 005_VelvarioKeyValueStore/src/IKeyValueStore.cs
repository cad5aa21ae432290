/*
 * Store contract: typed reads that fall back to a default, plus a separate transient layer that
 * can be cleared.
 */
namespace Velvario.KeyValueStore
{
    public interface IKeyValueStore
    {
        void Set(string key, object value);

        T Get<T>(string key, T defaultValue = default);

        void SetTransient(string key, object value);

        T GetTransient<T>(string key, T defaultValue = default);

        void ClearTransient();
    }
}
