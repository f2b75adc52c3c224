/*
 * Runs the level-5 boss fight against BossGeardon over a green background with a full-screen gas
 * image behind the action. Update restarts the music whenever the cue stops: Level3 while
 * musicType is Normal, boss1-2 while it is Boss. InitLevelEvents schedules numbered events that
 * silence the music, warn, clear enemies and reset the ships, play an alert, launch the boss,
 * start boss music and return control to the players.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class BossFight05 : Level
    {
        private BossGeardon boss;
        private Projectile gas;

        public BossFight05(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            LevelName = "LEVEL 5";
            
            BackColor = new Color(0, 75, 0);

            boss = new BossGeardon(Game);

            var gasTexture = Game.Content.Load<Texture2D>(@"Images\gas");
            gas = new Projectile(Game,
                gasTexture,
                Point.Zero,
                -90);

            // At Point.Zero with size 1920 by 1200 the gas image covers that whole area behind the
            // scenery.
            gas.Size = new Size(1920, 1200);
            BackSceneryList.Add(gas);
            // Set explicitly so Update starts Level3 as soon as no cue is playing.
            musicType = MusicType.Normal;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                if (musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level3");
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
            eventList.Add(
               new LevelEvent(() =>
                {
                    // Setting None and stopping the cue together keep Update from restarting music
                    // during the warning.
                    musicType = MusicType.None;
                    Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
                    warningActive = true;
                    warningVisible = true;
                    // Every enemy takes 10000 damage; ship2 to ship4 are moved only when
                    // NumPlayers is above 1, 2 and 3 respectively.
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
                }, 1000));

            eventList.Add(new LevelEvent(
               () =>
               {
                   Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
               }
               , 2000));   

            eventList.Add(new LevelEvent(
                () =>
                {
                    
                    EnemyGenerator.LaunchEnemy(boss);

                }, 6000));

            eventList.Add(new LevelEvent(
                () =>
                {
                    // Plays boss1-1 once and marks Boss, so when it ends Update loops boss1-2.
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                    Game.SoundHandler.cue.Play();
                    musicType = MusicType.Boss;
                }, 7000));

            eventList.Add(
                new LevelEvent(() =>
                    {
                        // Clears invincibility and re-enables movement on every ship in AllShips.
                        foreach (var ship in Game.AllShips)
                        {
                            ship.MakeInvincible(false);
                            ship.CanMove = true;
                        }
                    }, 12000));
        }
    }
}
