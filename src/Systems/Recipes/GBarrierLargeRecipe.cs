/*
 * Builds the crafting recipe that turns 7 steel into one GBarrierLargeItem, with a base craft time
 * of 7 minutes. It needs BasicEngineeringSkill at level 2 and is made at the wainwright table.
 * Everything is set up in the constructor, and the recipe is registered with the table only as the
 * last step.
 */
namespace TrafficControl {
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

    [RequiresSkill(typeof(BasicEngineeringSkill), 2)]
    public class GBarrierLargeRecipe : Recipe
    {
        public GBarrierLargeRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<GBarrierLargeItem>(),
            };
            // The single ingredient is 7 steel. Because the count is given together with
            // BasicEngineeringSkill, that amount is tied to the skill instead of being a plain
            // count.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<SteelItem>(typeof(BasicEngineeringSkill), 7)
            };
            // The base craft time is 7 minutes. It is linked to BasicEngineeringSkill and to
            // BasicEngineeringFocusedSpeedTalent.
            this.CraftMinutes = CreateCraftTimeValue(typeof(GBarrierLargeRecipe), Item.Get<GBarrierLargeItem>().UILink(), 7, typeof(BasicEngineeringSkill), typeof(BasicEngineeringFocusedSpeedTalent));
            this.Initialize(Localizer.DoStr("Large Guard Barrier"), typeof(GBarrierLargeRecipe));
            // Registration comes after the products, ingredients, time and Initialize call are all
            // set, so the table only ever receives the finished recipe.
            CraftingComponent.AddRecipe(typeof(WainwrightTableObject), this);
        }
    }
}
