/*
 * Registers, resolves and unregisters instances keyed either by type alone or by type together
 * with a name.
 */
namespace Brimeto.TELMELIX.Framework.Application
{
    public interface IServiceContainer
    {
        T Resolve<T>();
        T Resolve<T>(string name);

        void RegisterInstance<T>(string name, T instance);
        void RegisterInstance<T>(T instance);

        void UnregisterInstance<T>(string name);
        void UnregisterInstance<T>();
    }
}
