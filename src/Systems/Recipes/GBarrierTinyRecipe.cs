/*
 * Builds the recipe for the tiny guard barrier: one steel becomes one GBarrierTinyItem, with a
 * base craft time of one minute. It has the same constructor layout and wainwright table
 * registration as the large barrier recipe, but needs BasicEngineeringSkill only at level 0.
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

    /// <summary>
    /// A level of 0 means the recipe is open to anyone with the skill, unlike the large barrier
    /// recipe, which needs level 2.
    /// </summary>
    [RequiresSkill(typeof(BasicEngineeringSkill), 0)]
    public class GBarrierTinyRecipe : Recipe
    {
        public GBarrierTinyRecipe()
        {
            this.Products      = new CraftingElement[]
            {
                new CraftingElement<GBarrierTinyItem>(),
            };
            // One steel, tied to BasicEngineeringSkill, is the whole cost of this recipe.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<SteelItem>(typeof(BasicEngineeringSkill), 1)
            };
            // Both the base time of 1 minute and the speed talent follow the same pattern as the
            // large barrier recipe.
            this.CraftMinutes  = CreateCraftTimeValue(typeof(GBarrierTinyRecipe), Item.Get<GBarrierTinyItem>().UILink(), 1, typeof(BasicEngineeringSkill), typeof(BasicEngineeringFocusedSpeedTalent));
            this.Initialize(Localizer.DoStr("Tiny Guard Barrier"), typeof(GBarrierTinyRecipe));
            // The recipe is added to the wainwright table only after Initialize has given it its
            // localized name.
            CraftingComponent.AddRecipe(typeof(WainwrightTableObject), this);
        }
    }
}
