/*
 * Runs the game through a Game helper that waits given amounts of game time, taps world points and
 * opens scenes, and checks analytics logging, the log overlay text in Host.Gui, and the scale and
 * position animations of the appear, shrink, move and shake components. Each test builds its own
 * Game in a using block, so it is disposed when the test ends. Animations are sampled frame by
 * frame, or inside WaitUntil predicates that record an extreme value as a side effect before
 * checking whether the animating component has removed itself.
 */
using System;
using System.Linq;
using System.Threading;
using Assets.Scripts.Common.Components;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Analytics, the log overlay and the effects, where the scenes use them.
    /// </summary>
    public class EffectTests
    {
        [Fact]
        public void AnalyticsIsConfiguredFromItsPrefabUnderTheServiceContainerAndGetsScreensAndClicks()
        {
            using (var game = new Game())
            {
                game.Wait(1.5f);
                // The tap at (0, 1.25) lands on the Play button, as the Play click event asserted
                // below shows.
                game.Tap(0, 1.25f);
                game.Wait(1);

                var analytics = GameObject.FindGameObjectsWithTag("GoogleAnalytics").Single();
                var component = analytics.GetComponent<GoogleAnalyticsV3>();
                Assert.Same(GameObject.FindGameObjectWithTag("ServiceContainer").transform, analytics.transform.parent);
                Assert.Equal("1.0.36", component.bundleVersion);
                // Each expected line must match the logged text exactly, tracking id included; the
                // screens run Bootstrap, Menu, then Reload after the Play tap.
                Assert.True(game.Logged("Analytics UA-XXXXXXXX-X: screen Bootstrap"));
                Assert.True(game.Logged("Analytics UA-XXXXXXXX-X: screen Menu"));
                Assert.True(game.Logged("Analytics UA-XXXXXXXX-X: event Navigation / Button Click / Play / 0"));
                Assert.True(game.Logged("Analytics UA-XXXXXXXX-X: screen Reload"));
            }
        }

        [Fact]
        public void LogOverlayDrawsTheMessagesOfTheLastFiveSeconds()
        {
            using (var game = new Game())
            {
                Debug.Log("first message");
                game.Wait(0.1f);
                Assert.Contains("first message", Host.Gui);

                // Sleeps 5.1 seconds of real time, just past the five-second window, before the
                // second message, which must then be drawn while the first is gone.
                Thread.Sleep(5100);
                Debug.Log("second message");
                game.Wait(0.1f);
                Assert.DoesNotContain("first message", Host.Gui);
                Assert.Contains("second message", Host.Gui);
            }
        }

        [Fact]
        public void ButtonsAppearShrinkWhenPressedAndDisappear()
        {
            using (var game = new Game())
            {
                var play = game.Find("prefabs/menu/play").transform;
                game.Wait(0.1f);
                // After 0.1 s the Play button is still near 0.01 scale; by 1.6 s it is at full
                // size and its AppearComponent has removed itself.
                Assert.Equal(0.01f, play.localScale.x, 3);
                game.Wait(1.5f);
                Assert.Equal(Vector3.one, play.localScale);
                Assert.Null(play.GetComponent<AppearComponent>());

                var achievements = game.Find("prefabs/menu/achievements").transform;
                // This tap at (-1.5, -1.5) presses the achievements button.
                game.Tap(-1.5f, -1.5f);
                var smallest = 1f;
                // The assignment tracks the smallest scale seen in each frame; the > 0 test is
                // true for any positive scale, so waiting ends only once ShrinkComponent is gone.
                game.WaitUntil(() => (smallest = Math.Min(smallest, achievements.localScale.x)) > 0 && achievements.GetComponent<ShrinkComponent>() == null);
                Assert.InRange(smallest, 0.8f, 0.85f);
                Assert.Equal(Vector3.one, achievements.localScale);

                game.Wait(0.5f);
                game.Tap(0, 1.25f);
                var last = 1f;
                // Find is checked first, so last keeps the final scale read while the Play button
                // still exists, the size just before it vanished, expected between 0.1 and 0.2.
                game.WaitUntil(() => game.Find("prefabs/menu/play") == null || (last = play.localScale.x) < 0, 1);
                Assert.InRange(last, 0.1f, 0.2f);
            }
        }

        [Fact]
        public void PlayMovesInSwappersBlinkAndDotsMoveAndShake()
        {
            using (var game = new Game(false))
            {
                game.Wait(0.6f);
                var swapper = game.Find("prefabs/tutorial/elements/swapper_center").transform;
                float smallest = 2f, largest = 0f;
                // 300 frames of 1/60 s give 5 s of samples, enough to see the swapper's pulse
                // reach both extremes, about 0.8 and 1.2.
                for (var frame = 0; frame < 300; frame++)
                {
                    game.Wait(1f / 60);
                    smallest = Math.Min(smallest, swapper.localScale.x);
                    largest = Math.Max(largest, swapper.localScale.x);
                }

                Assert.InRange(smallest, 0.78f, 0.8f);
                Assert.InRange(largest, 1.2f, 1.22f);

                game.Open("ResultScene");
                var play = game.Find("Play").transform;
                // Play starts near y = -10 and after 2 s must rest exactly at (0, -2).
                Assert.InRange(play.position.y, -10f, -9.9f);
                game.Wait(2);
                Assert.Equal(new Vector3(0, -2), play.position);

                var asset = (GameObject)Resources.Load("prefabs/level/elements/circle_full_blue_small", typeof(GameObject));
                var dot = GameObject.Instantiate(asset, new Vector3(1, 1), Quaternion.identity);
                var move = dot.AddComponent<MoveComponent>();
                move.From = new Vector3(1, 1);
                move.To = new Vector3(1, -2);
                // The path from y = 1 to y = -2 is 3 units long; moving 15 units a second in a
                // straight line would put the dot at y = -0.5 after 0.1 s, inside the asserted
                // range, and by 0.3 s it must sit at the end with MoveComponent removed.
                move.Speed = 15;
                game.Wait(0.1f);
                Assert.InRange(dot.transform.position.y, -1.5f, 0.5f);
                game.Wait(0.2f);
                Assert.Equal(new Vector3(1, -2), dot.transform.position);
                Assert.Null(dot.GetComponent<MoveComponent>());

                dot.AddComponent<ShakeComponent>();
                var widest = 0f;
                // widest keeps the largest sideways distance from x = 1; the >= 0 test always
                // holds, so waiting ends when ShakeComponent is removed, after which the dot must
                // be back at (1, -2).
                game.WaitUntil(() => (widest = Math.Max(widest, Math.Abs(dot.transform.position.x - 1))) >= 0 && dot.GetComponent<ShakeComponent>() == null, 0.6f);
                Assert.InRange(widest, 0.01f, 0.2f);
                Assert.Equal(new Vector3(1, -2), dot.transform.position);
            }
        }
    }
}
