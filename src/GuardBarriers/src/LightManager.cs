/*
 * Hands out integer ids for entries in the shared static dictionary of Lights values, both fields
 * being static and marked for serialization. getNewId reuses the lowest id below lastId that has
 * no entry, and otherwise raises lastId and returns it. It never writes to the dictionary itself,
 * so a caller has to store its entry under the returned key before the next call, or the same id
 * can be handed out again.
 */
namespace Eco.Mods.TechTree
{
    using System.Collections.Generic;
    using Eco.Core.Items;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Systems.Tooltip;
    using Eco.Gameplay.Systems.Messaging.Notifications;
    using Eco.Gameplay.Pipes.LiquidComponents;
    using Eco.Gameplay.Pipes.Gases;
    using Eco.Shared;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Networking;
    using Eco.Shared.Utils;
    using Eco.Simulation.Types;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Controllers;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.TextLinks;

    [Serialized]
    public class LightManager
    {
        [Serialized]
        public static int lastId = 0;
        [Serialized]
        public static Dictionary<int, Lights> instances = new Dictionary<int, Lights>();

        /// <summary>
        /// Only keys 0 to lastId minus 1 are scanned. For example, with lastId 3 and key 1 absent,
        /// it returns 1 and leaves lastId alone. With lastId 0 the loop is skipped, lastId becomes
        /// 1 and 1 is returned.
        /// </summary>
        public static int getNewId()
        {
            for (int i = 0; i < lastId; i++)
            {
                if (!instances.ContainsKey(i))
                {
                    return i;
                }
            }
            // This step runs only when every id below lastId is taken. lastId is raised before it
            // is returned, so the returned value and the new lastId are always equal.
            lastId++;
            return lastId;
        }
    }
}
