/*
 * Builds the traffic light recipe in the Eco.Mods.TechTree namespace, not in TrafficControl like
 * the barrier recipes. It needs ElectronicsSkill at level 2 and has five ingredients, all tied to
 * that skill. It takes a base of 50 minutes to craft and is made at the electric machinist table.
 */
namespace Eco.Mods.TechTree
{
    using Eco.Core.Items;
    using Eco.Shared.Items;
    using Eco.Gameplay.Aliases;
    using Eco.Gameplay.Components;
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
    using Eco.Core.Utils;
    using Eco.Mods.TechTree;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Serialization;
    using Eco.Shared.Networking;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Localization;
    using Eco.Gameplay.Systems.TextLinks;

    [RequiresSkill(typeof(ElectronicsSkill), 2)]
    public class TrafficLightRecipe : Recipe
    {
        public TrafficLightRecipe()
        {
            this.Products      = new CraftingElement[]
            {
                new CraftingElement<TrafficLightItem>(),
            };
            // The per-craft cost is 5 circuits, 30 steel, 10 plastic, 120 rivets and 30 light
            // bulbs. Rivets are by far the largest count.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<CircuitItem>(typeof(ElectronicsSkill), 5),
                new CraftingElement<SteelItem>(typeof(ElectronicsSkill), 30),
                new CraftingElement<PlasticItem>(typeof(ElectronicsSkill), 10),
                new CraftingElement<RivetItem>(typeof(ElectronicsSkill), 120),
                new CraftingElement<LightBulbItem>(typeof(ElectronicsSkill), 30)
            };
            // The base time of 50 minutes is much longer than the 1 or 7 minutes of the barrier
            // recipes. It is tied to ElectronicsSkill and ElectronicsFocusedSpeedTalent.
            this.CraftMinutes  = CreateCraftTimeValue(typeof(TrafficLightRecipe), Item.Get<TrafficLightItem>().UILink(), 50, typeof(ElectronicsSkill), typeof(ElectronicsFocusedSpeedTalent));
            this.Initialize(Localizer.DoStr("Traffic Light"), typeof(TrafficLightRecipe));

            // This is the only recipe here that is attached to ElectricMachinistTableObject
            // instead of the wainwright table.
            CraftingComponent.AddRecipe(typeof(ElectricMachinistTableObject), this);
        }
    }
}
