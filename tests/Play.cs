using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace StarField.Tests
{
    /// <summary>
    /// Starts StarFieldGame as Program does and runs it frame by frame in game time, a fixed 60th
    /// of a second each, with the keys a test holds down.
    /// </summary>
    public sealed class Play : IDisposable
    {
        static readonly MethodInfo doUpdate = typeof(Game).GetMethod("DoUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo doDraw = typeof(Game).GetMethod("DoDraw", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo soundSystemState = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        static readonly FieldInfo keyboardKeys = typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static);

        public readonly StarFieldGame Game;
        public int DrawEvery = 1;
        int frame;
        readonly GameTime gameTime = new GameTime();

        public Play(params string[] args)
        {
            Game = new StarFieldGame(args);
            Game.RunOneFrame();
        }

        /// <summary>
        /// Runs count frames with the given keys held, drawing one frame in every DrawEvery.
        /// </summary>
        public void Frames(int count, params Keys[] held)
        {
            List<Keys> keys = (List<Keys>)keyboardKeys.GetValue(null);
            keys.Clear();
            keys.AddRange(held);
            for (int i = 0; i < count; i++)
            {
                gameTime.ElapsedGameTime = Game.TargetElapsedTime;
                gameTime.TotalGameTime += Game.TargetElapsedTime;
                doUpdate.Invoke(Game, new object[] { gameTime });
                if (++frame % DrawEvery == 0)
                {
                    doDraw.Invoke(Game, new object[] { gameTime });
                }
            }
            keys.Clear();
        }

        /// <summary>
        /// Holds key down for one frame, then lets it go for one frame.
        /// </summary>
        public void Press(Keys key)
        {
            Frames(1, key);
            Frames(1);
        }

        /// <summary>
        /// Runs frames until done holds, failing after maxFrames.
        /// </summary>
        public void Until(Func<bool> done, int maxFrames, params Keys[] held)
        {
            for (int i = 0; i < maxFrames && !done(); i++)
            {
                Frames(1, held);
            }
            Assert.True(done(), "not reached in " + maxFrames + " frames");
        }

        /// <summary>
        /// Flies player one to the end of a fight: firing all the time, invincible, and sweeping
        /// from side to side so every part of a boss is hit. Fails after maxFrames.
        /// </summary>
        public void Fight(Func<bool> done, int maxFrames)
        {
            int target = 900;
            int step = 4;
            for (int i = 0; i < maxFrames && !done(); i++)
            {
                Ship ship = Game.ship;
                if (ship.CanMove && ship.IsAlive && !ship.IsInvincible)
                {
                    Frames(1, Keys.Up);
                    continue;
                }
                target += step;
                if (target < 500 || target > 1400)
                {
                    step = -step;
                }
                if (ship.Center.X > target + 10)
                {
                    Frames(1, Keys.Down, Keys.A);
                }
                else if (ship.Center.X < target - 10)
                {
                    Frames(1, Keys.Down, Keys.D);
                }
                else
                {
                    Frames(1, Keys.Down);
                }
            }
            Assert.True(done(), "not reached in " + maxFrames + " frames");
        }

        public void Dispose()
        {
            Game.Dispose();
            // Disposing shuts OpenAL down but leaves MonoGame's flag saying it is up, so the
            // next game would find no sound; clearing it lets that game start OpenAL again.
            soundSystemState.SetValue(null, Enum.ToObject(soundSystemState.FieldType, 0));
        }
    }
}
