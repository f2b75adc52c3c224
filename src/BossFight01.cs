/*
 * Runs the first boss level: the normal level flow from the base class plus a timed boss intro
 * script, with Update keeping the music going. Update restarts a looping track whenever the
 * current cue ends, choosing it from musicType. InitLevelEvents appends timed events to eventList
 * that clear the screen, bring the ships back to their starting spots, launch the boss and switch
 * the music to boss mode. The events share the game's single music cue, so they must set musicType
 * and stop or replace that cue in step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    public class BossFight01 : Level
    {
        private BossDrone boss;

        public BossFight01(Game game, int numPlayers)
            : base(game, numPlayers)
        {
            this.boss = new BossDrone(this.Game);
            this.LevelName = "Level 1";
        }

        public override void Update(GameTime gameTime)
        {
            // When the current cue has ended, a follow-on track is picked from musicType and
            // started; MusicType.None matches neither branch, so the music stays silent until an
            // event sets Boss.
            if (this.Game.SoundHandler.cue.IsPlaying == false)
            {
                if (this.musicType == MusicType.Normal)
                {
                    this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("Level1-2");
                    this.Game.SoundHandler.cue.Play();
                }
                else if (this.musicType == MusicType.Boss)
                {
                    this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
                    this.Game.SoundHandler.cue.Play();
                }
            }

            base.Update(gameTime);
        }

        public override void InitLevelEvents()
        {
            base.InitLevelEvents();

            this.eventList.Add(new LevelEvent(delegate()
            {
                // musicType is set to None before the cue stops, so the restart check in Update
                // finds no branch and the normal track does not come back during the warning.
                this.musicType = MusicType.None;
                this.Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
                this.warningActive = true;
                this.warningVisible = true;

                this.Game.DamageAllEnemies(10000); // eliminate remaining enemies on screen

                // Each ship present for the current player count is sent back to its own starting
                // position.
                this.Game.ship.MoveToSpot(this.Game.ship.StartingPosition);
                if (this.Game.NumPlayers > 1)
                {
                    this.Game.ship2.MoveToSpot(this.Game.ship2.StartingPosition);
                }

                if (this.Game.NumPlayers > 2)
                {
                    this.Game.ship3.MoveToSpot(this.Game.ship3.StartingPosition);
                }

                if (this.Game.NumPlayers > 3)
                {
                    this.Game.ship4.MoveToSpot(this.Game.ship4.StartingPosition);
                }
            }, 500));

            this.eventList.Add(new LevelEvent(delegate()
            {
                this.Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
            }, 1000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                EnemyGenerator.LaunchEnemy(this.boss);
            }, 7000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // boss1-1 is started here; once musicType is Boss, Update starts boss1-2 whenever
                // the current cue is no longer playing.
                this.Game.SoundHandler.cue = this.Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
                this.Game.SoundHandler.cue.Play();
                this.musicType = MusicType.Boss;
            }, 8000));

            this.eventList.Add(new LevelEvent(delegate()
            {
                // Final intro event: every ship loses invincibility and can move again.
                foreach (Ship ship in this.Game.AllShips)
                {
                    ship.MakeInvincible(false);
                    ship.CanMove = true;
                }
            }, 13000));
        }
    }
}
