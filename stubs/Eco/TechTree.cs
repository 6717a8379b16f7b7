// A stand-in for the Eco game server: the base game's skills, talents, items and crafting tables that the mod's recipes name. See README.md.
namespace Eco.Mods.TechTree
{
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;

    /// <summary>
    /// These skills derive from no base class, unlike the game's, which derive from Skill.
    /// </summary>
    public class BasicEngineeringSkill
    {
    }

    public class MechanicsSkill
    {
    }

    public class ElectronicsSkill
    {
    }

    public class RoadConstructionSkill
    {
    }

    public class RoadConstructionEfficiencySkill
    {
        public static readonly ModificationStrategy MultiplicativeStrategy = new ModificationStrategy();
    }

    public class BasicEngineeringFocusedSpeedTalent
    {
    }

    public class MechanicsFocusedSpeedTalent
    {
    }

    public class ElectronicsFocusedSpeedTalent
    {
    }

    public class SteelItem : Item
    {
    }

    public class CircuitItem : Item
    {
    }

    public class PlasticItem : Item
    {
    }

    public class RivetItem : Item
    {
    }

    public class LightBulbItem : Item
    {
    }

    public class PitchItem : Item
    {
    }

    public class AsphaltRoadItem : Item
    {
    }

    public class StoneRoadItem : Item
    {
    }

    public class AsphaltRampItem : Item
    {
    }

    public class StoneRampItem : Item
    {
    }

    public class WainwrightTableObject : WorldObject
    {
    }

    public class ElectricMachinistTableObject : WorldObject
    {
    }
}
