/*
 * Uses reflection on the mod assembly to check that it holds exactly one server plugin, and that
 * this plugin can be created, initialized and asked for a status. It also checks that Config reads
 * the test settings file and falls back to the given default for keys that are missing or not
 * numbers.
 */
using System;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Utils;
using Xunit;

namespace TrafficControl.Tests
{
    public class ModTests
    {
        [Fact]
        public void TheServerCreatesAndInitializesTheModsPlugin()
        {
            // Assert.Single fails if no type, or more than one type, in the mod assembly
            // implements IServerPlugin.
            Type type = Assert.Single(typeof(TrafficModInit).Assembly.GetTypes(), t => typeof(IServerPlugin).IsAssignableFrom(t));
            IServerPlugin plugin = (IServerPlugin)Activator.CreateInstance(type);
            ((IInitializablePlugin)plugin).Initialize(new TimedTask());
            Assert.NotNull(plugin.GetStatus());
        }

        [Fact]
        public void SettingsAreReadFromTheWorkingFolder_AndFallBackToDefaultsWhereAValueIsMissingOrNotANumber()
        {
            // tests/Mods/EvbeNor/TrafficControl/Config.cfg, laid into the tests' output folder
            Assert.Equal(12, Config.getIntParam("PairDistance", 6));
            // getParam returns the text as written, while getIntParam on the same key gives back
            // its default (50) because "half" is not a number.
            Assert.Equal("half", Config.getParam("GreenLightDurationPercent", "50"));
            Assert.Equal(50, Config.getIntParam("GreenLightDurationPercent", 50));
            Assert.Equal(3, Config.getIntParam("NoSuchKey", 3));
            Assert.False(Config.getBoolParam("DisableRamps"));
            // PairDistance holds 12, so this shows that a number is not read as true.
            Assert.False(Config.getBoolParam("PairDistance"));
        }
    }
}
