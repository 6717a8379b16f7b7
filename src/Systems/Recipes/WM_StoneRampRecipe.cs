/*
 * Builds a recipe that turns 25 pitch and 25 stone road into a StoneRampItem, with a base craft
 * time of one minute. It needs BasicEngineeringSkill at level 1. Unlike the other recipes, it is
 * registered with the wainwright table only when the DisableRamps setting is false.
 */
namespace TrafficControl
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

    [RequiresSkill(typeof(BasicEngineeringSkill), 1)]
    public class WM_StoneRampRecipe : Recipe
    {
        public WM_StoneRampRecipe()
        {
            this.Products      = new CraftingElement[]
            {
                new CraftingElement<StoneRampItem>(),
            };
            // Both ingredients use the same count of 25 and are tied to BasicEngineeringSkill.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<PitchItem>(typeof(BasicEngineeringSkill), 25),
                new CraftingElement<StoneRoadItem>(typeof(BasicEngineeringSkill), 25),
            };
            this.CraftMinutes  = CreateCraftTimeValue(typeof(WM_StoneRampRecipe), Item.Get<StoneRampItem>().UILink(), 1, typeof(BasicEngineeringSkill), typeof(BasicEngineeringFocusedSpeedTalent));
            this.Initialize(Localizer.DoStr("Stone Ramp"), typeof(WM_StoneRampRecipe));
            // The check comes after Initialize. When DisableRamps returns true, the recipe is
            // still fully built and named, but the early return skips AddRecipe, so no table
            // offers it.
            if(Config.getBoolParam("DisableRamps"))
            {
                return;
            }
            CraftingComponent.AddRecipe(typeof(WainwrightTableObject), this);
        }
    }
}
