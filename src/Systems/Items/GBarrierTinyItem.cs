/*
 * Defines the inventory item for the tiny guard barrier. It is tied to GBarrierTinyObject through
 * the WorldObjectItem generic base, and the only other thing it adds is localized text.
 * GBarrierTinyRecipe names this item as its product.
 */
namespace Eco.Mods.TechTree
{
    using System.ComponentModel;
    using Eco.Core.Items;
    using Eco.Gameplay.Aliases;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Interactions;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Minimap;
    using Eco.Gameplay.Modules;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Rendering;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.Messaging.Notifications;
    using Eco.Gameplay.Components.Storage;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Items;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Networking;
    using Eco.Simulation.Time;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Simulation;
    using Eco.Simulation.Types;
    using Eco.World;
    using Eco.World.Blocks;

    [Serialized]
    public class GBarrierTinyItem : WorldObjectItem<GBarrierTinyObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Tiny Guard Barrier"); } }
        /// <summary>
        /// The description repeats the display name word for word, so both show as "Tiny Guard
        /// Barrier".
        /// </summary>
        public override LocString DisplayDescription { get { return Localizer.DoStr("Tiny Guard Barrier"); } }
    }
}
