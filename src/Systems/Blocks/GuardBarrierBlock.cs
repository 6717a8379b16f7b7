/*
 * Declares a block type with an empty body, so everything it adds beyond the Block base comes from
 * its attributes: it is serialized, solid, constructed and a wall.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Gameplay.Aliases;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Networking;
    using Eco.Simulation.Types;
    using Eco.World;
    using Eco.World.Blocks;
    using Eco.Gameplay.Systems.TextLinks;

    /// <summary>
    /// GuardBarrierBlockItem names this type as its generic argument, which links the inventory
    /// item to this block.
    /// </summary>
    [Serialized]
    [Solid]
    [Constructed]
    [Wall]
    public class GuardBarrierBlock : Block
    {
    }
}
