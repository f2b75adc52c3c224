/*
 * Runs the level 6 boss encounter on a dark green background, with a full-screen gas image in the
 * back scenery list. The constructor prepares the boss and the gas backdrop. InitLevelEvents
 * schedules a timeline in level milliseconds: at 1000 all enemies take 10000 damage, ships return
 * to their starting positions and a warning starts; at 2000 a voice cue plays; at 8000 the boss
 * launches; at 9000 boss music starts; at 14000 every ship can move again. Update keeps music
 * going by restarting the track that musicType selects whenever the current cue stops.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace StarField
{
    public class BossFight06 : Level
    {
        BossVentilator boss;
        Projectile gas;
        public BossFight06(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            LevelName = "LEVEL 6";
            BackColor = new Color(0, 75, 0);

            boss = new BossVentilator(Game);
            Texture2D gasTex = Game.Content.Load<Texture2D>("Images\\gas");
            gas = new Projectile(Game, gasTex, Point.Zero, -90);
            gas.Size = new Size(1920, 1200);
            this.BackSceneryList.Add(gas);

            this.musicType = MusicType.Normal;
        }
        public override void Update(GameTime gameTime)
        {
            // When the cue has stopped, Normal restarts "Level3" and Boss restarts "boss1-2";
            // under None nothing is started, so the music stays silent.
            if (Game.SoundHandler.cue.IsPlaying == false)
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
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // musicType goes to None before the stop so the next Update does not immediately
                // restart the level track.
                this.musicType = MusicType.None; 
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                warningActive = true;
                warningVisible = true;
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

            }), 1000));
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }), 2000));
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                this.EnemyGenerator.LaunchEnemy(boss);
            }), 8000));
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // boss1-1 plays once, and because musicType becomes Boss, Update follows it with
                // boss1-2 each time a cue ends.
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                    Game.SoundHandler.cue.Play();
                this.musicType = MusicType.Boss;
            }), 9000));
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                foreach (Ship ship in Game.AllShips)
                {
                    ship.MakeInvincible(false);
                    ship.CanMove = true;
                }
            }), 14000));
        }
    }
}
