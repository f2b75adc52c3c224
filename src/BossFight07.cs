/*
 * Level 7 boss fight with the same timeline and music handling as level 6, but with a dark red
 * background, a full-screen fire image in the back scenery and a different boss. InitLevelEvents
 * schedules, in level milliseconds: at 1000 enemies take 10000 damage, ships return to their
 * starting positions and the warning rises; at 2000 a voice cue plays; at 8000 the boss launches;
 * at 9000 boss music starts; at 14000 every ship can move again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace StarField
{
    public class BossFight07 : Level
    {
        Projectile fire;
        BossAnnihilator boss;
        public BossFight07(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            LevelName = "LEVEL 7";
            BackColor = new Color(25, 0, 0);
            Texture2D fireTex = Game.Content.Load<Texture2D>("Images\\fire");
            fire = new Projectile(Game, fireTex, Point.Zero, -90);
            fire.Size = new Size(1920, 1200);
            this.BackSceneryList.Add(fire);

            boss = new BossAnnihilator(Game);

            this.musicType = MusicType.Normal;
        }
        public override void Update(GameTime gameTime)
        {
            // Music restarts only once the current cue has stopped: "Level4" under Normal,
            // "boss1-2" under Boss, and nothing under None.
            if (Game.SoundHandler.cue.IsPlaying == false)
            {
                if (musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level4");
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
                // Setting None first keeps Update from starting Level4 again right after the
                // immediate stop.
                this.musicType = MusicType.None; 
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                warningActive = true;
                warningVisible = true;
                // 10000 exceeds every health value Drone assigns, the highest being 150.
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
                // The boss field is assigned in the constructor body, and this lambda reads it
                // only when it runs at 8000 ms, after that body has finished.
                this.EnemyGenerator.LaunchEnemy(boss);
            }), 8000));
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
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
