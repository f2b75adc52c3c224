/*
 * Shows the level-complete screen. Update starts the victory cue once while musicStarted is false,
 * and Draw writes the level name and each ship's kills, shots and accuracy. The input handler
 * clears musicStarted before starting the next level, so the cue plays again on the next end
 * screen. Draw calls DrawString on the main sprite batch, which needs Begin to have been called on
 * it first.
 */
namespace StarField
{
	public class EndLevelScreen : StarFieldGameComponent
	{
		public Microsoft.Xna.Framework.Audio.Cue victoryCue;
		public bool musicStarted;
		public EndLevelScreen(StarFieldGame game) : base(game)
		{
			musicStarted = false;
		}
		public override void Initialize()
		{
			victoryCue = Game.SoundHandler.musicSoundBank.GetCue("leveldoneshort");
			base.Initialize();
		}
		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			// Guarded so the cue starts once per screen rather than every frame. A played cue
			// cannot be played again, so each screen gets a new one.
			if (!musicStarted)
			{
				victoryCue = Game.SoundHandler.musicSoundBank.GetCue("leveldoneshort");
				victoryCue.Play();
				musicStarted = true;
			}
			base.Update(gameTime);
		}
		public void Draw()
		{
			// Both fonts are loaded on every Draw call; the content manager returns its cached
			// asset after the first load.
			Microsoft.Xna.Framework.Graphics.SpriteFont spriteFont = this.Game.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\SpriteFont3");
			Microsoft.Xna.Framework.Graphics.SpriteFont spriteFont2 = this.Game.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("Fonts\\SpriteFont4");
			Game.MainSpriteBatch.DrawString(spriteFont, this.Game.CurrentLevel.LevelName.ToUpper() + " COMPLETE", new Microsoft.Xna.Framework.Vector2(410f, 250f), Microsoft.Xna.Framework.Color.Yellow);
			for (int i = 0; i < this.Game.AllShips.Length; i++)
			{
				Ship ship = this.Game.AllShips[i];
				// Each player's block sits 175 pixels below the previous one, so player 2's rows
				// start at y 525.
				int rowOffset = 175 * i;
				Game.MainSpriteBatch.DrawString(spriteFont2, "Player " + (i + 1) + ":", new Microsoft.Xna.Framework.Vector2(300f, 350 + rowOffset), Microsoft.Xna.Framework.Color.Lime);
				Game.MainSpriteBatch.DrawString(spriteFont2, "Enemies Killed: " + ship.EnemiesKilled, new Microsoft.Xna.Framework.Vector2(300f, 385 + rowOffset), Microsoft.Xna.Framework.Color.White);
				Game.MainSpriteBatch.DrawString(spriteFont2, "Shots Fired: " + ship.ShotsFired, new Microsoft.Xna.Framework.Vector2(300f, 420 + rowOffset), Microsoft.Xna.Framework.Color.White);
				Game.MainSpriteBatch.DrawString(spriteFont2, "Accuracy: " + ship.Accuracy + "%", new Microsoft.Xna.Framework.Vector2(300f, 455 + rowOffset), Microsoft.Xna.Framework.Color.White);
			}
		}
	}
}
