/*
 * Runs a boss stage as a short timed script of events that InitLevelEvents adds to eventList after
 * the base events. The events raise a warning, return the ships to their starting spots, launch
 * the stored BossZeta, switch to boss music and then give control back to the ships. Update shares
 * musicType with these events. It uses musicType to choose which cue to restart whenever the
 * current one stops, so the script's changes to musicType decide what keeps looping.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace StarField
{
    public class BossFight02 : Level
    {
        private BossZeta boss;

        public BossFight02(Microsoft.Xna.Framework.Game game, int numPlayers)
            : base(game, numPlayers)
        {
            // The boss is built once here so the launch event always sends this same instance.
            boss = new BossZeta(Game);

            LevelName = "Level 2";
        }

        public override void Update(GameTime gameTime)
        {

            // A cue is started again only after the previous one finishes. With MusicType.None
            // neither branch runs, so the music stays silent.
            if (!Game.SoundHandler.cue.IsPlaying)
            {
                //Looping Background music
                if (this.musicType == MusicType.Normal)
                {
                    Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("Level1-2");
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

            //Warning Area
            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // musicType is set to None before the cue is stopped. Otherwise the next Update
                // would find the cue not playing and start the level music again.
                musicType = MusicType.None;
                Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                warningActive = true;
                warningVisible = true;

                Game.DamageAllEnemies(10000);

                //Move back to start
                Game.ship.MoveToSpot(Game.ship.StartingPosition);

                // The first ship is always moved back. Each further ship moves only when
                // NumPlayers exceeds its index, so two players moves ship and ship2.
                if (Game.NumPlayers > 1)
                    Game.ship2.MoveToSpot(Game.ship2.StartingPosition);

                if (Game.NumPlayers > 2)
                    Game.ship3.MoveToSpot(Game.ship3.StartingPosition);

                if (Game.NumPlayers > 3)
                    Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
                


            }), 500));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }), 1000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                this.EnemyGenerator.LaunchEnemy(boss);
            }), 7000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                Game.SoundHandler.cue.Play();
                // Setting Boss here makes Update loop "boss1-2" once this opening "boss1-1" cue
                // ends.
                this.musicType = MusicType.Boss;
            }), 8000));

            eventList.Add(new LevelEvent(new LevelEventDelegate(() =>
            {
                // This step clears invincibility and restores movement for every ship in AllShips,
                // ending the setup phase.
                foreach (Ship s in Game.AllShips)
                {
                    s.MakeInvincible(false);
                    s.CanMove = true;
                }

            }), 13000));
        }
    }
}
