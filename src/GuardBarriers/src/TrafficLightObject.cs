/*
 * Defines the placeable traffic light. On creation it joins the Lights group of the first traffic
 * light found nearby, or makes a new one, and uses the two lights' facing to choose whether it
 * shows the group's state or its inverted state. On each LateTick it reads that state and sets
 * exactly one animated state, showing OFF while the object is not operating. SendInitialState,
 * LateTick and the shared ticks, reset and lastState fields keep the light on OFF for a while
 * after an initial state is sent, then resume.
 */
namespace Eco.Mods.TechTree
{
    using System;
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
    using Eco.Simulation.Types;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Controllers;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.TextLinks;
    using System.Timers;

    [Serialized]
    [RequireComponent(typeof(CustomTextComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(PowerConsumptionComponent))]
    [RequireComponent(typeof(PowerGridComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class TrafficLightObject : WorldObject
    {
        /// <summary> Distance to search for a paired TrafficLight </summary>
        private int pairDistance = 6;
        /// <summary>
        /// Shared by reference with the paired light, so both follow one timer.
        /// </summary>
        [Serialized]
        public Lights group;
        /// <summary>
        /// True makes this light show the group's invState.
        /// </summary>
        [Serialized]
        public bool invert = false;
        /// <summary>
        /// setState and unsetAll pass the member names as animated state names; Lights never yields
        /// OFF, which is only set directly.
        /// </summary>
        public enum States
        {
            GREEN, OFF, BLINKGREEN, RED, YELLOW
        }

        public override LocString DisplayName { get { return Localizer.DoStr("Traffic Light"); } }
        private States lastState = States.OFF;
        private int ticks = 0;
        /// <summary>
        /// Ticks to wait after SendInitialState before the group state is shown again.
        /// </summary>
        private int timeout = 45;
        private bool reset = false;

        protected override void Initialize()
        {
            this.GetComponent<CustomTextComponent>().Initialize(100);
            this.GetComponent<MinimapComponent>().Initialize("Traffic");
            this.GetComponent<PowerConsumptionComponent>().Initialize(100);
            this.GetComponent<PowerGridComponent>().Initialize(10, new ElectricPower());
            pairDistance = TrafficControl.Config.getIntParam("PairDistance", pairDistance);
        }

        protected override void OnCreate(User user)
        {
            base.OnCreate(user);
            // Takes the first object of exactly this type within pairDistance of the XZ position,
            // then stops searching.
            foreach (Shared.Networking.INetObject obj in Shared.Networking.NetObjectManager.GetObjectsWithin(Position.XZ, pairDistance))
            {
                if (obj.GetType().Equals(GetType()))
                {
                    TrafficLightObject tr = (TrafficLightObject)obj;
                    this.group = tr.group;
                    // Equal |Right.x| puts both lights on one axis, facing the same or opposite
                    // way, so they share invert; otherwise they stand at right angles and take the
                    // opposite flag. E.g. Right.x 1 and -1 match, 1 and 0 do not.
                    if (Math.Abs(tr.Rotation.Right.x).Equals(Math.Abs(Rotation.Right.x)))
                    {
                        invert = tr.invert;
                    }
                    else
                    {
                        invert = !tr.invert;
                    }
                    break;
                }
            }
            // Reached when no neighbour was found or the neighbour had no group yet.
            if (group == null)
            {
                group = new Lights();
            }
        }

        public override void Destroy()
        {
            base.Destroy();
        }

        public override void LateTick()
        {
            base.LateTick();
            ticks++;
            if (!operating)
            {
                setOff();
                lastState = States.OFF;
                return;
            }
            // While reset is set, the light waits until ticks reaches timeout (45);
            // SendInitialState does not clear ticks, so only the remainder of that count is
            // waited.
            if (!reset || ticks >= timeout)
            {
                States groupState = group.getState(invert);
                // Sends on change, and otherwise re-sends the unchanged state once more than 10
                // ticks have passed since the last send.
                if (!groupState.Equals(lastState) || ticks > 10)
                {
                    setState(groupState);
                    lastState = groupState;
                    reset = false;
                    ticks = 0;
                }
            }
        }

        public override void SendInitialState(BSONObject bsonObj, INetObjectViewer viewer)
        {
            base.SendInitialState(bsonObj, viewer);
            setOff();
            lastState = States.OFF;
            // Setting lastState to OFF makes the next group state differ, so it is sent once the
            // wait ends.
            reset = true;
        }

        /// <summary>
        /// Clearing every state first leaves only the requested one true.
        /// </summary>
        private void setState(States s)
        {
            unsetAll();
            SetAnimatedState(Enum.GetName(typeof(States), s), true);
        }
        private void setOff()
        {
            unsetAll();
            SetAnimatedState("OFF", true);
        }

        private void unsetAll()
        {
            SetAnimatedState("OFF", false); 
            SetAnimatedState(States.GREEN.ToString(), false); 
            SetAnimatedState(States.BLINKGREEN.ToString(), false); 
            SetAnimatedState(States.RED.ToString(), false); 
            SetAnimatedState(States.YELLOW.ToString(), false);
        }
    }
}
