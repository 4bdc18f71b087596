/*
 * Loads and unloads extension modules and passes a measured-position pre-event on to them with a
 * bool result.
 */
namespace Brimeto.TELMELIX.Framework.Application
{
    public interface IExtensionManager
    {
        void LoadExtensions();
        void UnloadExtensions();
        bool HasExtensionModules { get; }
        bool SendOnMeasuredPositionPreEvent(OnMeasuredPositionPreEventInfo eventInfo);
    }
}
