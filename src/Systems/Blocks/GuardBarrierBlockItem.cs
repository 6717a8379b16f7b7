/*
 * Defines the inventory item that stands for GuardBarrierBlock, through the BlockItem generic
 * base. Its attributes set the item's stack limit and weight.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Core.Items;
    using Eco.Gameplay.Aliases;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Modules;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Items;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Networking;
    using Eco.Simulation.Time;
    using Eco.Simulation;
    using Eco.World.Blocks;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;

    /// <summary>
    /// A single stack holds at most 20 of these items. The Weight attribute gives each one a weight
    /// of 10000.
    /// </summary>
    [Serialized]
    [MaxStackSize(20)]
    [Weight(10000)]
    public class GuardBarrierBlockItem : BlockItem<GuardBarrierBlock>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("GuardBarrier"); } }
        /// <summary>
        /// The description returns the same localized text as DisplayName, so a tooltip shows
        /// "GuardBarrier" as both the name and the description.
        /// </summary>
        public override LocString DisplayDescription { get { return Localizer.DoStr("GuardBarrier"); } }
    }
}
