// A stand-in for the Eco game server (Eco.Core, Eco.Gameplay, Eco.World): only the members that the mod calls, doing plain work. See README.md.
namespace Eco.Core.Utils
{
    public class TimedTask
    {
    }
}

namespace Eco.Core.Plugins.Interfaces
{
    using Eco.Core.Utils;

    public interface IModKitPlugin
    {
    }

    public interface IServerPlugin
    {
        string GetStatus();
    }

    public interface IInitializablePlugin
    {
        void Initialize(TimedTask timer);
    }
}

namespace Eco.Gameplay.Players
{
    using Eco.Shared.Networking;

    public class User : INetObjectViewer
    {
    }
}

namespace Eco.Gameplay.DynamicValues
{
    /// <summary> How a skill changes an ingredient's quantity; no player crafts here, so it changes nothing. </summary>
    public class ModificationStrategy
    {
    }
}

namespace Eco.Gameplay.Skills
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresSkillAttribute : Attribute
    {
        public RequiresSkillAttribute(Type skillType, int level)
        {
            SkillType = skillType;
            Level = level;
        }

        public Type SkillType { get; }
        public int Level { get; }
    }
}

namespace Eco.Gameplay.Items
{
    using System;
    using System.Collections.Concurrent;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Objects;
    using Eco.Shared.Localization;
    using Eco.World.Blocks;

    public abstract class Item
    {
        private static readonly ConcurrentDictionary<Type, Item> instances = new ConcurrentDictionary<Type, Item>();

        /// <summary> The one instance of that item type. </summary>
        public static Item Get(Type type)
        {
            return instances.GetOrAdd(type, t => (Item)Activator.CreateInstance(t));
        }

        public static T Get<T>() where T : Item
        {
            return (T)Get(typeof(T));
        }

        public virtual LocString DisplayName { get { return Localizer.DoStr(GetType().Name); } }
        public virtual LocString DisplayDescription { get { return Localizer.DoStr(string.Empty); } }
    }

    public abstract class WorldObjectItem<T> : Item where T : WorldObject
    {
    }

    public abstract class BlockItem<T> : Item where T : Block
    {
    }

    public class MaxStackSizeAttribute : Attribute
    {
        public MaxStackSizeAttribute(int size)
        {
        }
    }

    public class WeightAttribute : Attribute
    {
        public WeightAttribute(int weight)
        {
        }
    }

    public class CraftingElement
    {
        public Item Item { get; protected set; }
        public float Quantity { get; protected set; }
        public Type Skill { get; protected set; }
    }

    public class CraftingElement<T> : CraftingElement where T : Item
    {
        public CraftingElement() : this(1f)
        {
        }

        public CraftingElement(float quantity) : this(null, quantity)
        {
        }

        public CraftingElement(Type skill, float quantity) : this(skill, quantity, null)
        {
        }

        /// <summary>
        /// This stub ignores the strategy argument, so Quantity always stays as passed. In Eco, the
        /// strategy changes an ingredient's quantity with the crafter's skill.
        /// </summary>
        public CraftingElement(Type skill, float quantity, ModificationStrategy strategy)
        {
            Item = Item.Get<T>();
            Quantity = quantity;
            Skill = skill;
        }
    }

    public class Recipe
    {
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public float CraftMinutes { get; set; }
        public LocString DisplayName { get; private set; }

        /// <summary> The craft time before a crafter's skill and talents shorten it. </summary>
        public static float CreateCraftTimeValue(Type beneficiary, LocString name, float start, Type skill, params Type[] talents)
        {
            return start;
        }

        public void Initialize(LocString displayName, Type recipeType)
        {
            DisplayName = displayName;
        }
    }
}

namespace Eco.Gameplay.Systems.TextLinks
{
    using Eco.Gameplay.Items;
    using Eco.Shared.Localization;

    public static class TextLinkExtensions
    {
        public static LocString UILink(this Item item)
        {
            return item.DisplayName;
        }
    }
}

namespace Eco.Gameplay.Components
{
    using System;
    using System.Collections.Generic;
    using Eco.Gameplay.Items;

    public class CraftingComponent
    {
        /// <summary> The recipes of each crafting table type, in the order they were added. </summary>
        public static readonly Dictionary<Type, List<Recipe>> Recipes = new Dictionary<Type, List<Recipe>>();

        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            lock (Recipes)
            {
                if (!Recipes.ContainsKey(tableType))
                {
                    Recipes[tableType] = new List<Recipe>();
                }
                Recipes[tableType].Add(recipe);
            }
        }
    }

    public class CustomTextComponent
    {
        public void Initialize(int maxLength)
        {
        }
    }

    public class MinimapComponent
    {
        public void Initialize(string category)
        {
        }
    }

    public class PowerConsumptionComponent
    {
        public void Initialize(float watts)
        {
        }
    }

    public class ElectricPower
    {
    }

    public class PowerGridComponent
    {
        public void Initialize(float energy, ElectricPower powerType)
        {
        }
    }

    public class SolidGroundComponent
    {
    }
}

namespace Eco.Gameplay.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Eco.Gameplay.Players;
    using Eco.Shared.Localization;
    using Eco.Shared.Math;
    using Eco.Shared.Networking;
    using Eco.Shared.Serialization;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type componentType)
        {
            ComponentType = componentType;
        }

        public Type ComponentType { get; }
    }

    public abstract class WorldObject : INetObject
    {
        private readonly Dictionary<Type, object> components = new Dictionary<Type, object>();
        private readonly Dictionary<string, bool> animatedStates = new Dictionary<string, bool>();

        /// <summary> True while the object has power. </summary>
        protected bool operating;

        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; }
        public IReadOnlyDictionary<string, bool> AnimatedStates { get { return animatedStates; } }
        public virtual LocString DisplayName { get { return Localizer.DoStr(GetType().Name); } }

        /// <summary> The server places an object of that type for a user: its components, Initialize, OnCreate, then it is in the world. </summary>
        public static WorldObject Create(Type type, User user, Vector3 position, Quaternion rotation)
        {
            WorldObject obj = (WorldObject)Activator.CreateInstance(type);
            obj.Position = position;
            obj.Rotation = rotation;
            foreach (RequireComponentAttribute required in type.GetCustomAttributes<RequireComponentAttribute>(true))
            {
                obj.components[required.ComponentType] = Activator.CreateInstance(required.ComponentType);
            }
            obj.Initialize();
            obj.OnCreate(user);
            NetObjectManager.Add(obj);
            return obj;
        }

        /// <summary> The server gives or cuts the object's power. </summary>
        public void SetPower(bool on)
        {
            operating = on;
        }

        public T GetComponent<T>()
        {
            return (T)components[typeof(T)];
        }

        public void SetAnimatedState(string name, bool on)
        {
            animatedStates[name] = on;
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void OnCreate(User user)
        {
        }

        public virtual void LateTick()
        {
        }

        public virtual void Destroy()
        {
            NetObjectManager.Remove(this);
        }

        public virtual void SendInitialState(BSONObject bsonObj, INetObjectViewer viewer)
        {
        }
    }
}

namespace Eco.World.Blocks
{
    using System;

    public class Block
    {
    }

    public class SolidAttribute : Attribute
    {
    }

    public class ConstructedAttribute : Attribute
    {
    }

    public class WallAttribute : Attribute
    {
    }

    /// <summary> The block is a form (floor, ...) of the block that the item places. </summary>
    public class IsFormAttribute : Attribute
    {
        public IsFormAttribute(string formName, Type blockItemType)
        {
            FormName = formName;
            BlockItemType = blockItemType;
        }

        public string FormName { get; }
        public Type BlockItemType { get; }
    }
}
