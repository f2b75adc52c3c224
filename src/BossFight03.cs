/*
 * Sets up the third level as a boss fight against BossIceTron, with a light blue planet as front
 * scenery and a dark blue background. Update keeps a music cue going based on musicType.
 * InitLevelEvents queues timed events that clear enemies, send the ships to their starting spots,
 * launch the boss and start boss music, then let the ships move again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace StarField {
	public class BossFight03 : Level {
		private Projectile planet;
		private BossIceTron boss;

		public BossFight03(Game game, int numPlayers)
			: base(game, numPlayers) {

			boss = new BossIceTron(Game);
			LevelName = "Level 3";

			Texture2D planetTexture = Game.Content.Load<Texture2D>("Images\\planet1");
			// The planet is centred on (960, 600) by subtracting half of the texture's width and
			// height from that point.
			planet = new Projectile(Game, planetTexture, 
				new Point(960 - planetTexture.Width/2, 
						600 - planetTexture.Height/2), -90);

			planet.Tint = Color.LightBlue;
			planet.Size = new Size(planet.Size.Width*1,
				planet.Size.Height);
			FrontSceneryList.Add(planet);

			BackColor = new Color(25, 50, 75);
		}

		public override void Update(GameTime gameTime) {
			// A new cue starts only after the current one has ended, so each cue plays through.
			// MusicType.None starts nothing, which keeps the level silent from the 500 event until
			// the 8000 event sets Boss.
			if (!Game.SoundHandler.cue.IsPlaying) {
				if (musicType == MusicType.Normal) {
					Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-1");
					Game.SoundHandler.cue.Play();
				}
				else if (musicType == MusicType.Boss) {
					Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
					Game.SoundHandler.cue.Play();
				}
			}
			base.Update(gameTime);
		}

		public override void InitLevelEvents() {
			base.InitLevelEvents();

			eventList.Add(new LevelEvent(delegate() {
				musicType = MusicType.None;
				Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
				warningActive = true; warningVisible = true;
				Game.DamageAllEnemies(10000);
				Game.ship.MoveToSpot(Game.ship.StartingPosition);
				// ship2 to ship4 are moved only when at least that many players exist.
				if (Game.NumPlayers > 1) Game.ship2.MoveToSpot(Game.ship2.StartingPosition);
				if (Game.NumPlayers > 2) Game.ship3.MoveToSpot(Game.ship3.StartingPosition);
				if (Game.NumPlayers > 3) Game.ship4.MoveToSpot(Game.ship4.StartingPosition);
			}, 500));

			eventList.Add(new LevelEvent(delegate () {
				Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
			}, 1000));

			eventList.Add(new LevelEvent(delegate() {
				EnemyGenerator.LaunchEnemy(boss);
			}, 7000));

			eventList.Add(new LevelEvent(delegate() {
				Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
				Game.SoundHandler.cue.Play();
				musicType = MusicType.Boss;
			}, 8000));

			eventList.Add(new LevelEvent(delegate() {
				foreach (Ship ship in Game.AllShips) {
					ship.MakeInvincible(false); ship.CanMove = true;
				}
			}, 13000));
		}
	}
}
