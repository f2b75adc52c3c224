/*
 * Runs a boss encounter scripted as timed events added after the base level events. The events
 * stop the music, raise the warning, pull the ships back to their starts, launch BossIsys, start
 * the boss music and then free the ships. Update only ever restarts music of the Boss type.
 * Because of this, a stopped cue stays silent until the event that sets musicType to Boss, and
 * after that "boss1-2" loops.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace StarField
{
    /// <summary>
    /// This level encounters the boss Isys
    /// </summary>
    public class Level09 : Level
    {
        private BossIsys boss;
        private BossUltroid lastboss;


        public Level09(StarFieldGame game, int numPlayers)
            : base(game, numPlayers)
        {
            // The single instance built here is the one the launch event sends out.
            boss = new BossIsys(Game);

            LevelName = "LEVEL ?";

            BackColor = new Color(50, 50, 50);

            lastboss = new BossUltroid(Game);

            this.musicType = MusicType.Normal;
        }

        public override void Update(GameTime gameTime)
        {
            // Only Boss restarts a finished cue. Normal and None leave it off once it ends.
            if (!Game.SoundHandler.cue.IsPlaying && musicType == MusicType.Boss)
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2"); 
                Game.SoundHandler.cue.Play();
            }
   
            base.Update(gameTime);
        }


        public override void InitLevelEvents()
        {
            base.InitLevelEvents();

            //Warning Area
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // musicType must become None before the stop, or Update could restart a boss cue
                // here.
                musicType = MusicType.None;
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                warningActive = true;
                warningVisible = true;

                Game.DamageAllEnemies(10000);

                //Move back to start
                Game.ship.MoveToSpot(Game.ship.StartingPosition);

                // Only the ships that exist for the current NumPlayers are moved. For example,
                // three players moves ship, ship2 and ship3.
                if (Game.NumPlayers > 1)
                    Game.ship2.MoveToSpot(Game.ship2.StartingPosition);

                if (Game.NumPlayers > 2)
                    Game.ship3.MoveToSpot(Game.ship3.StartingPosition);

                if (Game.NumPlayers > 3)
                    Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
                


            }), 5000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }), 5500));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                this.EnemyGenerator.LaunchEnemy(boss);
            }), 12000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                // This opening cue plays once. When it ends, Update switches to looping "boss1-2".
                this.musicType = MusicType.Boss;
	        }), 13000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // Every ship in AllShips loses invincibility and may move again, ending the
                // entrance sequence.
                foreach (Ship s in Game.AllShips)
                {
                    s.MakeInvincible(false);
                    s.CanMove = true;
                }

            }), 18000));           
        }
        
            
    }
}
