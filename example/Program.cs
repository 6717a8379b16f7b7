// The example plays the Eco game server's part, on the stand-in in stubs/Eco: it loads the mod, lists its items
// and recipes, then places, powers, views, removes and ticks world objects from the commands on standard input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Eco.Core.Plugins.Interfaces;
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.World.Blocks;

namespace TrafficControl.Example
{
    /// <summary>
    /// Entry point for the example: Main lists what the mod provides, then feeds each input line to
    /// Run, which drives the placed objects through the shared static state below.
    /// </summary>
    public static class Program
    {
        private const int TicksPerSecond = 10;
        private const string Commands = "commands: place ITEM X Z YAW | power N on|off | view N | remove N | run SECONDS";

        /// <summary>
        /// Every type in the mod's assembly, searched for plugins, items, forms and recipes at
        /// start-up and for item names by Place.
        /// </summary>
        private static readonly Type[] modTypes = typeof(TrafficModInit).Assembly.GetTypes();
        /// <summary>
        /// The index of each object here is the number N that commands use. A removed object leaves
        /// a null in its slot, so later numbers never shift.
        /// </summary>
        private static readonly List<WorldObject> placed = new List<WorldObject>();
        /// <summary>
        /// Holds the last printed state of each light, so Tick prints a line only when that state
        /// changes.
        /// </summary>
        private static readonly Dictionary<WorldObject, string> lastShown = new Dictionary<WorldObject, string>();
        /// <summary>
        /// The single user who owns every placed object and receives every view.
        /// </summary>
        private static readonly User player = new User();
        /// <summary>
        /// Starts when the class is first used, and gives Tick both its timestamps and its pacing.
        /// </summary>
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static void Main()
        {
            foreach (Type type in modTypes.Where(t => typeof(IServerPlugin).IsAssignableFrom(t)))
            {
                IServerPlugin plugin = (IServerPlugin)Activator.CreateInstance(type);
                (plugin as IInitializablePlugin)?.Initialize(new TimedTask());
                Console.WriteLine($"plugin {type.Name} loaded, status: \"{plugin.GetStatus()}\"");
            }
            foreach (Type type in modTypes.Where(t => typeof(Item).IsAssignableFrom(t)))
            {
                // Every item type must derive from a generic base with exactly one type argument,
                // or Single in PlacedType throws.
                Item item = Item.Get(type);
                Console.WriteLine($"item {type.Name}: {item.DisplayName} ({item.DisplayDescription}), places {PlacedType(type).Name}");
                // Types without IsFormAttribute give null here and are skipped, so only forms
                // naming this item as their block item are printed.
                foreach (Type form in modTypes.Where(t => t.GetCustomAttribute<IsFormAttribute>()?.BlockItemType == type))
                {
                    Console.WriteLine($"  form {form.GetCustomAttribute<IsFormAttribute>().FormName}: {form.Name}");
                }
            }
            foreach (Type type in modTypes.Where(t => typeof(Recipe).IsAssignableFrom(t)))
            {
                // The instances are discarded. These loops run before CraftingComponent.Recipes is
                // read, so whatever their constructors do takes effect before the tables are
                // listed.
                Activator.CreateInstance(type);
            }
            foreach (KeyValuePair<Type, List<Recipe>> table in CraftingComponent.Recipes)
            {
                Console.WriteLine($"table {table.Key.Name}:");
                foreach (Recipe recipe in table.Value)
                {
                    RequiresSkillAttribute skill = recipe.GetType().GetCustomAttribute<RequiresSkillAttribute>();
                    Console.WriteLine($"  {recipe.DisplayName} ({recipe.GetType().Name}, {recipe.CraftMinutes} min, {skill.SkillType.Name} {skill.Level}): "
                        + $"{Elements(recipe.Products)} from {Elements(recipe.Ingredients)}");
                }
            }

            string line;
            // Reads until end of input. Blank lines are skipped, and any line Run rejects prints
            // the usage text.
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0 && !Run(words))
                {
                    Console.WriteLine(Commands);
                }
            }
        }

        private static Type PlacedType(Type itemType)
        {
            // For an item based on WorldObjectItem<X>, this returns X.
            return itemType.BaseType.GetGenericArguments().Single();
        }

        private static string Elements(CraftingElement[] elements)
        {
            return string.Join(", ", elements.Select(e => $"{e.Quantity} {e.Item.DisplayName}"));
        }

        private static bool Run(string[] words)
        {
            // The second word is read as an index once, for every command. If it is not a number,
            // is out of range or names a removed slot, target is null. For example, "power 2 off"
            // with three objects placed gives placed[2]. The place and run commands ignore target.
            WorldObject target = words.Length > 1 && int.TryParse(words[1], out int n) && n >= 0 && n < placed.Count ? placed[n] : null;
            switch (words[0])
            {
                // When a guard fails, the command falls through to default and returns false, so
                // malformed input prints the usage text.
                case "place" when words.Length == 5 && Number(words[2], out float x) && Number(words[3], out float z) && Number(words[4], out float yaw):
                    return Place(words[1], x, z, yaw);
                case "power" when words.Length == 3 && target != null && (words[2] == "on" || words[2] == "off"):
                    target.SetPower(words[2] == "on");
                    return true;
                case "view" when words.Length == 2 && target != null:
                    target.SendInitialState(new BSONObject(), player);
                    return true;
                case "remove" when words.Length == 2 && target != null:
                    target.Destroy();
                    // The slot is set to null rather than removed, so the numbers of the other
                    // objects stay valid. IndexOf finds target because target was taken from this
                    // list.
                    placed[placed.IndexOf(target)] = null;
                    return true;
                case "run" when words.Length == 2 && Number(words[1], out float seconds):
                    Tick(seconds);
                    return true;
                default:
                    return false;
            }
        }

        private static bool Place(string itemName, float x, float z, float yaw)
        {
            // A type matches only if its exact class name is given and it derives directly from
            // WorldObjectItem<>. An unknown name returns false.
            Type itemType = modTypes.FirstOrDefault(t => t.Name == itemName && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(WorldObjectItem<>));
            if (itemType == null)
            {
                return false;
            }
            // Objects are placed at height 0.
            WorldObject obj = WorldObject.Create(PlacedType(itemType), player, new Vector3(x, 0, z), Quaternion.FromYaw(yaw));
            obj.SetPower(true);
            placed.Add(obj);
            string pairing = string.Empty;
            if (obj is TrafficLightObject light)
            {
                // Finds the earliest other light with the same group. Null slots fail the type
                // test, and -1 means this light starts a new group.
                int first = placed.FindIndex(o => o != obj && o is TrafficLightObject other && other.group == light.group);
                pairing = (first < 0 ? ", a new group" : $", in the group of #{first}") + $", invert {light.invert}";
            }
            // The printed number is the object's index, which later commands use.
            Console.WriteLine($"#{placed.Count - 1} {obj.DisplayName} at ({x}, {z}) turned {yaw}{pairing}");
            return true;
        }

        /// <summary> Ticks every placed object, TicksPerSecond times a second, and prints each traffic light's shown state when it changes. </summary>
        private static void Tick(float seconds)
        {
            long start = clock.ElapsedMilliseconds;
            // Runs seconds × 10 ticks. For example, "run 2.5" gives 25 ticks, and "run 0.05" gives
            // none, because 0.5 is below 1.
            for (int tick = 1; tick <= seconds * TicksPerSecond; tick++)
            {
                foreach (WorldObject obj in placed.Where(o => o != null))
                {
                    obj.LateTick();
                }
                // Uses an index loop so the printed line can carry the object's number.
                for (int i = 0; i < placed.Count; i++)
                {
                    if (placed[i] is TrafficLightObject light)
                    {
                        // Joins the names of the animated states that are currently true, for
                        // example "A+B". If none are true, the result is an empty string.
                        string shown = string.Join("+", light.AnimatedStates.Where(s => s.Value).Select(s => s.Key));
                        // A light seen for the first time always prints.
                        if (!lastShown.TryGetValue(light, out string last) || last != shown)
                        {
                            lastShown[light] = shown;
                            Console.WriteLine($"{clock.Elapsed.TotalSeconds:F1}s #{i} {shown}");
                        }
                    }
                }
                // Each deadline is measured from start, not from the previous tick, so delays
                // don't add up. Tick 3 is due at start + 300 ms. A late tick gives wait ≤ 0, skips
                // the sleep, and the following ticks catch up.
                int wait = (int)(start + tick * 1000L / TicksPerSecond - clock.ElapsedMilliseconds);
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }
        }

        private static bool Number(string word, out float value)
        {
            // With the invariant culture, "1.5" parses the same under any system locale.
            // NumberStyles.Float also accepts a sign and an exponent.
            return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
