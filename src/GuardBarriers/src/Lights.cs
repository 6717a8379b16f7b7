/*
 * Runs one shared light cycle for a pair of traffic lights. state is what one side shows and
 * invState is what the crossing side shows. A repeating System.Timers.Timer calls nextState, which
 * picks the next pair and sets how long that phase lasts. TrafficLightObject instances poll the
 * pair through getState on their own ticks, so the timer thread writes these fields and the game
 * tick reads them.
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
    using Eco.Shared.Utils;
    using Eco.Simulation.Types;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Systems.TextLinks;
    using System.Timers;

    [Serialized]
    public class Lights
    {
        /// <summary>
        /// Random value fixed at construction; reset uses it as the seed for the start-up offset.
        /// </summary>
        [Serialized]
        private int id;

        private const short switchDuration = 2;
        private const short blinkDuration = 3;

        private TrafficLightObject.States state;
        private TrafficLightObject.States invState;

        private bool direction;

        private System.Timers.Timer timer;

        private int timeCycle = 50;

        private int greenPercent = 50;

        /// <summary>
        /// Green phase in milliseconds: the cycle share minus the blink time, e.g. 50 s at 50%
        /// gives 50*50*10 = 25000 minus 3000 = 22000 ms.
        /// </summary>
        private double greenDuration;

        public Lights()
        {
            // Both settings must be read before reset, which derives greenDuration from them.
            timeCycle = TrafficControl.Config.getIntParam("CycleDurationSeconds", timeCycle);
            greenPercent = TrafficControl.Config.getIntParam("GreenLightDurationPercent", greenPercent);
            id = new Random().Next(999999);
            reset();
        }

        public TrafficLightObject.States getState(bool invert)
        {
            if (invert)
            {
                return this.invState;
            }
            else
            {
                return this.state;
            }
        }

        public void reset()
        {
            this.state = TrafficLightObject.States.GREEN;
            this.invState = TrafficLightObject.States.RED;
            greenDuration = Math.Round((timeCycle * greenPercent * 10d) - (blinkDuration * 1000));
            direction = true;
            // Lengthens only the first green, by 0 to 9999 ms seeded from id, so separate groups
            // start out of step; nextState sets plain intervals afterwards.
            int inc = new Random(id).Next(10_000);
            timer = new System.Timers.Timer();
            // With the default AutoReset the timer keeps firing, and each Interval set in
            // nextState becomes the next phase length.
            this.timer.Elapsed += nextState;
            this.timer.Interval = greenDuration + inc;
            this.timer.Start();
        }

        /// <summary>
        /// Starting with direction true: GREEN/RED, then BLINKGREEN/RED for 3 s, YELLOW/YELLOW for
        /// 2 s, RED/GREEN for greenDuration, RED/BLINKGREEN for 3 s (direction false),
        /// YELLOW/YELLOW for 2 s, then GREEN/RED for greenDuration (direction true again). With
        /// defaults one cycle is 2 × (22000 + 3000 + 2000) = 54000 ms.
        /// </summary>
        private void nextState(Object source, ElapsedEventArgs e)
        {
            switch (state)
            {
                case TrafficLightObject.States.GREEN:
                    state = TrafficLightObject.States.BLINKGREEN;
                    invState = TrafficLightObject.States.RED;
                    this.timer.Interval = blinkDuration * 1000;
                    break;
                case TrafficLightObject.States.BLINKGREEN:
                    state = TrafficLightObject.States.YELLOW;
                    invState = TrafficLightObject.States.YELLOW;
                    this.timer.Interval = switchDuration * 1000;
                    break;
                case TrafficLightObject.States.YELLOW:
                    if (direction)
                    {
                        state = TrafficLightObject.States.RED;
                        invState = TrafficLightObject.States.GREEN;
                    }
                    else
                    {
                        state = TrafficLightObject.States.GREEN;
                        invState = TrafficLightObject.States.RED;
                        direction = !direction;
                    }
                    this.timer.Interval = greenDuration;
                    break;
                // RED is visited twice in a row; direction tells the first visit, which starts the
                // other side's blink, from the second, which moves to yellow.
                case TrafficLightObject.States.RED:
                    if (direction)
                    {
                        state = TrafficLightObject.States.RED;
                        invState = TrafficLightObject.States.BLINKGREEN;
                        direction = !direction;
                        this.timer.Interval = blinkDuration * 1000;
                    }
                    else
                    {
                        state = TrafficLightObject.States.YELLOW;
                        invState = TrafficLightObject.States.YELLOW;
                        this.timer.Interval = switchDuration * 1000;
                    }
                    break;
            }
        }
    }
}
