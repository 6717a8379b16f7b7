using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Mods.TechTree;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Xunit;
using States = Eco.Mods.TechTree.TrafficLightObject.States;

namespace TrafficControl.Tests
{
    // The stand-in's registry of placed objects is shared by tests that run in parallel: each test places its lights far from the others'.
    public class TrafficLightTests
    {
        private static TrafficLightObject Place(float x, float z, float yaw)
        {
            // Create attaches the components, runs Initialize and OnCreate, and adds the light to
            // NetObjectManager, which is how later placements can find it. Power is switched on so
            // that LateTick shows the group's state rather than OFF.
            TrafficLightObject light = (TrafficLightObject)WorldObject.Create(typeof(TrafficLightObject), new User(), new Vector3(x, 0, z), Quaternion.FromYaw(yaw));
            light.SetPower(true);
            return light;
        }

        private static string[] Shown(TrafficLightObject light)
        {
            // Returns the names of the animated states that are currently on. The assertions
            // expect exactly one of them.
            return light.AnimatedStates.Where(s => s.Value).Select(s => s.Key).ToArray();
        }

        [Fact]
        public void ALightPlacedWithinPairDistanceJoinsTheGroup_InvertedWhenItCrossesTheOther()
        {
            // the tests' Config.cfg sets PairDistance=12
            TrafficLightObject first = Place(1000, 0, 0);
            // The crossing light is 10 units east of the first and turned 90 degrees, so it joins
            // the first light's group with the opposite invert.
            TrafficLightObject crossing = Place(1010, 0, 90);
            // This light is 10 units from the first but about 14.1 from the crossing light. It
            // joins through the first light, and its 180-degree turn keeps the first light's
            // invert.
            TrafficLightObject opposite = Place(1000, 10, 180);
            // This light is 23 units from the first, 13 from the opposite light and about 25.1
            // from the crossing one. All of these exceed 12, so it gets a group of its own.
            TrafficLightObject beyond = Place(1000, 23, 0);

            Assert.Same(first.group, crossing.group);
            Assert.NotEqual(first.invert, crossing.invert);
            Assert.Same(first.group, opposite.group);
            Assert.Equal(first.invert, opposite.invert);
            Assert.NotNull(beyond.group);
            Assert.NotSame(first.group, beyond.group);
        }

        [Fact]
        public void ALightShowsItsGroupsState_OffWithoutPower_AndOffForATimeoutWhenAPlayerStartsViewingIt()
        {
            // This light stands alone in its group, so its invert only selects which side of that
            // group it shows.
            TrafficLightObject light = Place(5000, 0, 0);
            light.LateTick();
            Assert.Equal(new[] { light.group.getState(light.invert).ToString() }, Shown(light));

            light.SetPower(false);
            light.LateTick();
            Assert.Equal(new[] { "OFF" }, Shown(light));

            light.SetPower(true);
            light.LateTick();
            Assert.Equal(new[] { light.group.getState(light.invert).ToString() }, Shown(light));

            // A new viewer starts the OFF period. The light stays OFF through the next 44
            // LateTicks and shows its state again on the 45th.
            light.SendInitialState(new BSONObject(), new User());
            for (int tick = 1; tick < 45; tick++)
            {
                light.LateTick();
            }
            Assert.Equal(new[] { "OFF" }, Shown(light));
            light.LateTick();
            Assert.Equal(new[] { light.group.getState(light.invert).ToString() }, Shown(light));
        }

        [Fact]
        public void AGroupCyclesGreenBlinkingGreenYellowRed_AndTheCrossingSideTheOtherWayRound()
        {
            // the tests' Config.cfg gives a green of 500 ms; the first one waits up to 10 s more
            Lights group = new Lights();
            List<(States, States)> steps = new List<(States, States)>();
            (States, States) last = default;
            int seen = 0;
            Stopwatch watch = Stopwatch.StartNew();
            // The loop stops after seven recorded steps, or after 30 seconds if the phases do not
            // come that fast.
            while (steps.Count < 7 && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                (States, States) now = (group.getState(false), group.getState(true));
                // seen counts how many consecutive samples gave the same pair. Only the second
                // equal read records a step, so a pair read 3 times, about 10 ms apart, is
                // recorded once. A phase shorter than two samples is never recorded.
                seen = now.Equals(last) ? seen + 1 : 1;
                last = now;
                // a pair read twice in a row is not one that the timer is halfway through writing
                if (seen == 2)
                {
                    steps.Add(now);
                }
                Thread.Sleep(10);
            }

            // Six phases and then the first one again, which shows that the cycle repeats. The
            // crossing side is RED while the other side is green or blinking green, and both sides
            // show YELLOW between the halves.
            Assert.Equal(new[]
            {
                (States.GREEN, States.RED), (States.BLINKGREEN, States.RED), (States.YELLOW, States.YELLOW),
                (States.RED, States.GREEN), (States.RED, States.BLINKGREEN), (States.YELLOW, States.YELLOW),
                (States.GREEN, States.RED)
            }, steps);
        }
    }
}
