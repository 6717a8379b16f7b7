/*
 * Checks each of the mod's recipes: which crafting table it is filed under, its display name, its
 * one product, the skill and level that its RequiresSkill attribute demands, and its ingredients
 * with their quantities. The static constructor creates every Recipe subclass in the mod assembly,
 * as the server does. AssertRecipe then expects each recipe to have put itself into
 * CraftingComponent.Recipes, and finds it there by type.
 */
using System;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Xunit;

namespace TrafficControl.Tests
{
    public class RecipeTests
    {
        /// <summary>
        /// A static constructor runs only once, before the class is first used. A second round of
        /// construction would add every recipe again, and the Single call in AssertRecipe would
        /// then fail on the duplicates.
        /// </summary>
        static RecipeTests()
        {
            // as the server does: create every recipe type of the mod
            foreach (Type type in typeof(TrafficModInit).Assembly.GetTypes().Where(t => typeof(Recipe).IsAssignableFrom(t)))
            {
                Activator.CreateInstance(type);
            }
        }

        private static void AssertRecipe(Type table, Type recipeType, string name, Type product, Type skill, int level, params (Type item, float quantity)[] ingredients)
        {
            // The indexer throws if no recipe was added for this table, and Single fails if the
            // table holds no recipe of this type or more than one.
            Recipe recipe = CraftingComponent.Recipes[table].Single(r => r.GetType() == recipeType);
            Assert.Equal(name, recipe.DisplayName.ToString());
            Assert.Equal(product, Assert.Single(recipe.Products).Item.GetType());
            // If the recipe type has no RequiresSkill attribute, required is null and the next
            // line throws instead of failing an assertion.
            RequiresSkillAttribute required = recipeType.GetCustomAttribute<RequiresSkillAttribute>();
            // Comparing the skill and level as one tuple puts both values into a single failure
            // message.
            Assert.Equal((skill, level), (required.SkillType, required.Level));
            // The arrays are compared element by element, so ingredient order matters: for the
            // ramps, the pitch comes before the road item.
            Assert.Equal(ingredients, recipe.Ingredients.Select(i => (i.Item.GetType(), i.Quantity)).ToArray());
        }

        [Fact]
        public void GuardBarriersAreCraftedFromSteelAtTheWainwrightTable()
        {
            Type table = typeof(WainwrightTableObject);
            AssertRecipe(table, typeof(GBarrierTinyRecipe), "Tiny Guard Barrier", typeof(GBarrierTinyItem), typeof(BasicEngineeringSkill), 0, (typeof(SteelItem), 1));
            AssertRecipe(table, typeof(GBarrierSmallRecipe), "Small Guard Barrier", typeof(GBarrierSmallItem), typeof(BasicEngineeringSkill), 1, (typeof(SteelItem), 3));
            AssertRecipe(table, typeof(GBarrierLargeRecipe), "Large Guard Barrier", typeof(GBarrierLargeItem), typeof(BasicEngineeringSkill), 2, (typeof(SteelItem), 7));
        }

        [Fact]
        public void TrafficLightIsCraftedAtTheElectricMachinistTable()
        {
            AssertRecipe(typeof(ElectricMachinistTableObject), typeof(TrafficLightRecipe), "Traffic Light", typeof(TrafficLightItem), typeof(ElectronicsSkill), 2,
                (typeof(CircuitItem), 5), (typeof(SteelItem), 30), (typeof(PlasticItem), 10), (typeof(RivetItem), 120), (typeof(LightBulbItem), 30));
        }

        [Fact]
        public void RampsOfBothVersionsAreCraftedAtTheWainwrightTable()
        {
            Type table = typeof(WainwrightTableObject);
            // The two asphalt ramp recipes share a display name and a product, and so do the two
            // stone ramp recipes. All four sit on the same table, so AssertRecipe must find them
            // by recipe type rather than by name.
            AssertRecipe(table, typeof(WM_AsphaltRampRecipe), "Asphalt Ramp", typeof(AsphaltRampItem), typeof(MechanicsSkill), 1, (typeof(PitchItem), 25), (typeof(AsphaltRoadItem), 25));
            AssertRecipe(table, typeof(WM_StoneRampRecipe), "Stone Ramp", typeof(StoneRampItem), typeof(BasicEngineeringSkill), 1, (typeof(PitchItem), 25), (typeof(StoneRoadItem), 25));
            AssertRecipe(table, typeof(AsphaltRampRecipe), "Asphalt Ramp", typeof(AsphaltRampItem), typeof(RoadConstructionSkill), 3, (typeof(PitchItem), 25), (typeof(AsphaltRoadItem), 25));
            AssertRecipe(table, typeof(StoneRampRecipe), "Stone Ramp", typeof(StoneRampItem), typeof(RoadConstructionSkill), 2, (typeof(PitchItem), 25), (typeof(StoneRoadItem), 25));
        }
    }
}
