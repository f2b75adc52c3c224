/*
 * Runs the level-4 boss fight. The constructor builds the boss, places a light blue planet as
 * front scenery and sets a dark blue background. Update keeps music looping by restarting a cue
 * chosen by musicType whenever the current one stops. InitLevelEvents adds numbered events that
 * send a column of large blocks, later halt them, clear enemies and reset the ships, warn, launch
 * the boss, switch to boss music and finally hand control back to the players.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class BossFight04 : Level
    {
        Projectile planet;
        BossFrostbyte boss;
        Block[] bossblocks;

        public BossFight04(Game game, int numPlayers)
            :base(game, numPlayers)
        {
            boss = new BossFrostbyte(Game);

            LevelName = "Level 4";
            //Initialize planet graphics
            Texture2D planetTexture = Game.Content.Load<Texture2D>(@"Images\planet1");
            // Centres the planet on (960, 600): a 400-by-400 texture, for example, lands at (760,
            // 400).
            planet = new Projectile(Game, planetTexture, new Point(960 - (planetTexture.Width / 2), 600 - (planetTexture.Height / 2)), -90);
            planet.Tint = Color.LightBlue;
            planet.Size = new Size(planet.Size.Width * 1, planet.Size.Height);
            FrontSceneryList.Add(planet);
            BackColor = new Color(25,50,75);
        }

        public override void Update(GameTime gameTime)
        {
            // Normal loops level2-1 and Boss loops boss1-2; MusicType.None, set when the warning
            // starts, matches neither branch, so the music stays silent.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                if (musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-1");
                    Game.SoundHandler.cue.Play();
                }
                else if (musicType == MusicType.Boss)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    Game.SoundHandler.cue.Play();
                }
            }
            base.Update(gameTime);
        }

        public override void InitLevelEvents()
        {
            base.InitLevelEvents();

            eventList.Add(
                new LevelEvent(() =>
                {
                    // Thirteen blocks all start at X -150, left of the screen, with the sixth to
                    // eighth at Y 550 and the rest at 400.
                    bossblocks = new Block[]
                    {
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 550)),
                        new Block(Game, new Point(-150, 550)),
                        new Block(Game, new Point(-150, 550)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                        new Block(Game, new Point(-150, 400)),
                    };
                    foreach(var b in bossblocks)
                    {
                        // Each block is enlarged to 150 by 150 and given speed 13 and direction 0
                        // before the sequence is launched.
                        b.Size = new Size(150, 150);
                        b.Speed = 13;
                        b.Direction = 0;
                    }
                    EnemyGenerator.LaunchEnemySequence(bossblocks, 200);
                }, 0));

            eventList.Add(
                new LevelEvent(() =>
                {
                    // Freezes every block in place; this reads bossblocks, so it needs the first
                    // event to have filled it.
                    foreach(var b in bossblocks)
                    {
                        b.Speed = 0;
                    }
                }, 2720));

            eventList.Add(
                new LevelEvent(() =>
                {
                    // Stopping the cue and setting musicType to None together keep Update from
                    // restarting any track during the warning.
                    musicType = MusicType.None;
                    Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
                    warningActive = true;
                    warningVisible = true;
                    // Every enemy takes 10000 damage and each ship returns to its start; ship2,
                    // ship3 and ship4 move only when NumPlayers is above 1, 2 and 3.
                    Game.DamageAllEnemies(10000);
                    Game.ship.MoveToSpot(Game.ship.StartingPosition);
                    if (Game.NumPlayers > 1)
                    {
                        Game.ship2.MoveToSpot(Game.ship2.StartingPosition);
                    }
                    if (Game.NumPlayers > 2)
                    {
                        Game.ship3.MoveToSpot(Game.ship3.StartingPosition);
                    }
                    if (Game.NumPlayers > 3)
                    {
                        Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
                    }
                }, 500));

            eventList.Add(new LevelEvent(
               () =>
               {
                   Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
               }
               , 1000));

            eventList.Add(new LevelEvent(
                () =>
                {
                    EnemyGenerator.LaunchEnemy(boss);
                }, 7000));

            eventList.Add(
                new LevelEvent(() =>
                {
                    // Starts boss1-1 once and marks musicType Boss, so when that cue ends Update
                    // switches to looping boss1-2.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                    Game.SoundHandler.cue.Play();
                    musicType = MusicType.Boss;
                }, 8000));

                   //Return control to ship
            eventList.Add(
                new LevelEvent(() =>
                    {
                        // Clears invincibility and re-enables movement for every ship in AllShips.
                        foreach (var ship in Game.AllShips)
                        {
                            ship.MakeInvincible(false);
                            ship.CanMove = true;
                        }
                    }, 13000));
        }
    }
}
