/*
 * Declares the mod's server plugin entry point, which reports an empty status and does nothing
 * when initialized.
 */
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Utils;

namespace TrafficControl
{
    public class TrafficModInit : IModKitPlugin, IServerPlugin, IInitializablePlugin
    {
        public string GetStatus()
        {
            return string.Empty;
        }

        public void Initialize(TimedTask timer)
        {
        }
    }
}
