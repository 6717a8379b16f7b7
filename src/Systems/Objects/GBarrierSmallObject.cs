/*
 * World object for the small guard barrier, tied to GBarrierSmallItem. Initialize is overridden
 * with an empty body, so it adds nothing to what WorldObject gives it.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Core.Items;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Systems.Messaging.Notifications;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Networking;
    using Eco.Simulation.Types;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.TextLinks;

    [Serialized]
    public class GBarrierSmallObject : WorldObject
    {
        /// <summary>
        /// Sets up no components, whereas TrafficLightObject initializes text, minimap and power at
        /// this point.
        /// </summary>
        protected override void Initialize()
        {
        }
    }
}
