/*
 * Defines crafting recipes that turn pitch plus road blocks into asphalt or stone ramp items, one
 * recipe class per ramp type. Each constructor fills in products, ingredients and craft time,
 * initializes the recipe, and only then checks the DisableRamps setting to decide whether to
 * register it at the Wainwright table.
 */
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared.Localization;

namespace TrafficControl
{
    /// <summary>
    /// Asphalt ramps require Road Construction level 3, one above stone ramps.
    /// </summary>
    [RequiresSkill(typeof(RoadConstructionSkill), 3)]
    public class AsphaltRampRecipe : Recipe
    {
        public AsphaltRampRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<AsphaltRampItem>(1f) };
            // Each ingredient starts at 25 units, and the efficiency skill's multiplicative
            // strategy lowers that amount as the crafter levels up.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<PitchItem>(typeof (RoadConstructionEfficiencySkill), 25f, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<AsphaltRoadItem>(typeof (RoadConstructionEfficiencySkill), 25f, RoadConstructionEfficiencySkill.MultiplicativeStrategy)
            };
            // The base time of 1 minute is scaled by the crafter's Road Construction skill.
            this.CraftMinutes = CreateCraftTimeValue(typeof (AsphaltRampRecipe), Item.Get<AsphaltRampItem>().UILink(), 1f, typeof (RoadConstructionSkill));
            this.Initialize(Localizer.DoStr("Asphalt Ramp"), typeof (AsphaltRampRecipe));
            // Skipping AddRecipe leaves the recipe initialized but not offered at any crafting
            // table.
            if (Config.getBoolParam("DisableRamps"))
                return;
            CraftingComponent.AddRecipe(typeof (WainwrightTableObject), this);
        }
    }

    [RequiresSkill(typeof(RoadConstructionSkill), 2)]
    public class StoneRampRecipe : Recipe
    {
        public StoneRampRecipe()
        {
            this.Products = new CraftingElement[] { new CraftingElement<StoneRampItem>(1f) };
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<PitchItem>(typeof (RoadConstructionEfficiencySkill), 25f, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<StoneRoadItem>(typeof (RoadConstructionEfficiencySkill), 25f, RoadConstructionEfficiencySkill.MultiplicativeStrategy)
            };
            this.CraftMinutes = CreateCraftTimeValue(typeof (StoneRampRecipe), Item.Get<StoneRampItem>().UILink(), 1f, typeof (RoadConstructionSkill));
            this.Initialize(Localizer.DoStr("Stone Ramp"), typeof (StoneRampRecipe));
            // This is the same switch as for asphalt, so one setting hides both ramps.
            if (Config.getBoolParam("DisableRamps"))
                return;
            CraftingComponent.AddRecipe(typeof (WainwrightTableObject), this);
        }
    }
}
