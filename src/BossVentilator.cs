/*
 * Drives a boss that fades in, then fights by blowing wind across the screen, and finally dies
 * through a timed explosion sequence. Update counts fadeTimer up to 350 while Draw shows the
 * silhouette and flat textures through an opacity shader. After that the boss becomes collidable
 * and HandleBossBehavior runs on each update, advancing behaviorCounter. Explode switches to Dying
 * and resets that counter, so one counter times the gusts and then the death sequence. Through
 * lifePercent, health sets both the red tint and the wind speed.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField {
	public class BossVentilator : Enemy {
		private Texture2D silhouette;
		private Texture2D flat;
		private Texture2D arms;

		private int fadeTimer;
		private bool isFighting;

		private int behaviorCounter;
		private BossBehavior bossBehavior;

		private int airspeed;

		private byte alpha = 255;

		private Random rand;

		/// <summary>
		/// Ratio of current to initial health. It can fall below zero, so the code clamps it before
		/// turning it into a byte.
		/// </summary>
		private double lifePercent {
			get {
				return ((double)Health / initHealth);
			}
		}

		public BossVentilator(Game game)
			: base(game, game.Content.Load<Texture2D>("Images\\boss06-body"), 
												new Point(584, 150), -90) {
			// Health scales with the number of players but is halved above two: 3 players give
			// 19500 / 2 = 9750, and 4 give 13000.
			Health = 6500*Game.NumPlayers;

			if (Game.NumPlayers > 2) Health /= 2;

			DestroysWithPlayerCollision = false;

			silhouette = Game.Content.Load<Texture2D>("Images\\boss06-black");
			flat = Game.Content.Load<Texture2D>("Images\\boss06-flat");
			arms = Game.Content.Load<Texture2D>("Images\\boss06-arms");

			fadeTimer = 0;
			Collidable = false;
			alpha = 255;
			isFighting = false;

			Collidable = false;
			DestroysPlayerWithCollision = true;

			rand = new Random();
			airspeed = 7;
		}

		public override void TakeDamage(int damage) {
			base.TakeDamage(damage);
		}

		public override void Update(GameTime gameTime) {
			double percent = lifePercent;
			// Convert.ToByte throws on a negative value, so the ratio is clamped to zero first. At
			// 0.4 health, green and blue become 102, which shades the boss toward red.
			if (lifePercent < 0) percent = 0;

			byte value = Convert.ToByte(percent*255);
			Tint = new Color((byte)255, value, value, alpha);

			// The boss only fades in until fadeTimer reaches 350. Draw ends the fade at 300, so
			// for 50 updates the boss is drawn normally but is still not collidable.
			if (!isFighting) {
				if (fadeTimer < 350) {
					fadeTimer += 1;
				}
				else {
					Collidable = true;
					isFighting = true;

					Tint = new Color(Tint.R, Tint.G, Tint.B, alpha);
					isFighting = true;
				}
			}
			else {
				HandleBossBehavior();
				behaviorCounter += 1;
			}

			base.Update(gameTime);
		}

		private enum BossBehavior {
			Normal,
			Dying
		}

		private int airtimer;
		bool airdirtoggle;

		private void HandleBossBehavior() {
			switch (bossBehavior) {
				case BossBehavior.Normal:
					{
						airtimer++;

						// Wind grows as health drops: 8 at full health, 8 + 3 = 11 at half, and 14
						// at zero.
						airspeed = 8 + (int)(6 * (1 - lifePercent));

						foreach (Ship ship in Game.AllShips) {
							// Ships outside the x range 298 to 1624 take damage on every update
							// they stay there.
							if (ship.CollisionRectangle.Left < 298 || ship.CollisionRectangle.Right > 1624) ship.TakeDamage();
						}

						foreach (Entity entity in Game.MainEntityList) {
							if (entity is GasCloud) {
								GasCloud gcloud = entity as GasCloud;
								// A cloud is removed only once it passes the bound it is heading
								// toward, so a cloud spawned beyond the opposite bound, such as
								// one at x 250 moving in direction 0, is kept.
								if (gcloud.CollisionRectangle.Left < 298 && gcloud.Direction == 180) {
									Game.entitiesToBeRemoved.Add(gcloud);
								}
								else if (gcloud.CollisionRectangle.Right > 1624 && gcloud.Direction == 0) {
									Game.entitiesToBeRemoved.Add(gcloud);
								}
							}
						}

						// airtimer runs a 400-update cycle: calm until 150, the turbine cue at
						// 150, and wind from 151 to 400. After that the timer resets and the
						// direction flips.
						if (airtimer == 150) Game.SoundHandler.soundBank.PlayCue("turbine");

						if (airtimer > 150) {
							// airdirtoggle starts false, so the first gust pushes ships right with
							// clouds from x 250. The next gust pushes left with clouds from x
							// 1560, and dead or flashing ships are not pushed.
							if (airdirtoggle) {
								// One cloud appears every 20 updates, moving 2 faster than the
								// ships are pushed.
								if (behaviorCounter % 20 == 0) {
									GasCloud cloud = new GasCloud(Game, new Point(1560, rand.Next(500, 1050)), this, airspeed + 2);
									cloud.Direction = 180;
									Game.entitiesToBeCreated.Add(cloud);
								}

								foreach (Ship ship in Game.AllShips) {
									if (ship.IsAlive && !ship.IsFlashing) {
										ship.X -= airspeed;
									}
								}
							}
							else {
								if (behaviorCounter % 20 == 0) {
									GasCloud cloud = new GasCloud(Game, new Point(250, rand.Next(500, 1050)), this, airspeed + 2);
									cloud.Direction = 0;
									Game.entitiesToBeCreated.Add(cloud);
								}

								foreach (Ship ship in Game.AllShips) {
									if (ship.IsAlive && !ship.IsFlashing) {
										ship.X += airspeed;
									}
								}
							}
						}

						if (airtimer >= 400) {
							airtimer = 0;
							airdirtoggle = !airdirtoggle;
						}

						break;
					}

				case BossBehavior.Dying:
					{
						// From 100 to 356 updates after Explode, the white overlay rises by one
						// per update toward 255, with a doubled explosion at a random point every
						// 10th update. The random range needs the boss to be at least 50 wide, or
						// Random.Next throws.
						if (behaviorCounter >= 100 && behaviorCounter <= 356) {
							if (Game.WhiteScreenAlpha < 255) {
								Game.WhiteScreenAlpha += 1;
								if (behaviorCounter % 10 == 0) {
									Random rand = new Random();
									Point point = new Point(rand.Next(Rectangle.Left - 50, Rectangle.Right - 100), rand.Next(Rectangle.Top - 50, Rectangle.Bottom - 100));
									Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
									Game.SoundHandler.soundBank.PlayCue("explosion");

									Explosion explo = new Explosion(Game, point);
									explo.Size = new Size(explo.Size.Width * 2, explo.Size.Height * 2);

									Game.entitiesToBeCreated.Add(explo);
								}
							}
						}
						else if (behaviorCounter >= 100) {
							Visible = false;
							if (Game.WhiteScreenAlpha > 0) Game.WhiteScreenAlpha -= 1;
						}

						// From 650 on, every ship moves up by its Speed on each update, and the
						// win cue starts once, at exactly 650.
						if (behaviorCounter >= 650) {
							foreach (Ship ship in Game.AllShips) {
								ship.Rectangle = new Rectangle(ship.Rectangle.X, (int)(ship.Rectangle.Y-ship.Speed), ship.Rectangle.Width, ship.Rectangle.Height);
							}
						}

						if (behaviorCounter == 650) {
							Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("win");
							Game.SoundHandler.cue.Play();
						}

						// From 850 on, everything except stars is queued for removal and the game
						// switches to the end-of-level screen.
						if (behaviorCounter >= 850) {
							foreach (Entity entity in Game.MainEntityList) {
								if (!(entity is Star))
									Game.entitiesToBeRemoved.Add(entity);
							}

							Game.EndLevelScreen.Initialize();
							Game.GameState = GameState.EndLevel;
						}

						break;
					}
			}
		}

		public override void Collide(Entity collidesWith) {
			base.Collide(collidesWith);
		}

		public override void Draw() {
			if (fadeTimer < 300) {
				HandleFade();
			}
			else {
				if (Visible) {
					// The sprite batch restarts in Immediate mode so the fx pass applies only to
					// the arms draw. It then restarts again so later sprites draw without the
					// effect. The scale matrix maps the 1920x1200 layout to the screen resolution.
					if (isDamaging) {
						Game.MainSpriteBatch.End();
						Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));

						fx.CurrentTechnique = fx.Techniques["myEffect"];
						fx.Begin();
						fx.CurrentTechnique.Passes[0].Begin();
					}

					byte b = Convert.ToByte(Math.Max(lifePercent, 0) * 255);
					// The arms take the same health-based red tint as the body and follow its
					// vertical position.
					Game.MainSpriteBatch.Draw(arms, new Rectangle(7, 229 + Rectangle.Y, 1920, 782), new Color(255, b, b));

					if (isDamaging) {
						fx.CurrentTechnique.Passes[0].End();
						fx.End();
						Game.MainSpriteBatch.End();
						Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));
					}
				}

				base.Draw();
			}
		}

		private void HandleFade() {
			float opacity;
			// During the first 100 updates, the silhouette's opacity parameter is fadeTimer / 50,
			// for example 0.5 at 25.
			if (fadeTimer < 100) {
				opacity = fadeTimer / 50f;
				Game.MainSpriteBatch.End();
				Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
				effect.Parameters[0].SetValue(opacity);
				effect.CurrentTechnique = effect.Techniques["opacity"];
				Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));
				effect.Begin();
				effect.CurrentTechnique.Passes[0].Begin();
				Game.MainSpriteBatch.Draw(silhouette, 
					new Rectangle(11, 147, 1920, 1018), Tint
				);
				effect.CurrentTechnique.Passes[0].End();
				effect.End();

				Game.MainSpriteBatch.End();
				Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));
			}
			else {
				// From update 100 to 299, the silhouette is drawn at full strength and the flat
				// texture fades in over it with opacity (fadeTimer - 100) / 200, for example 0.5
				// at 200.
				if (fadeTimer < 300) {
					Game.MainSpriteBatch.Draw(silhouette,
						new Rectangle(11, 147, 1920, 1018), Tint
					);
					Game.MainSpriteBatch.End();
					opacity = (fadeTimer - 100) / 200f;
					Effect effect = Game.Content.Load<Effect>("Effects\\hlsl");
					effect.Parameters[0].SetValue(opacity);
					effect.CurrentTechnique = effect.Techniques["opacity"];
					Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));
					effect.Begin();
					effect.CurrentTechnique.Passes[0].Begin();
					Game.MainSpriteBatch.Draw(flat, new Rectangle(11, 147, 1920, 1018), Tint);
					effect.CurrentTechnique.Passes[0].End();
					effect.End();

					Game.MainSpriteBatch.End();
					Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Immediate,
										SaveStateMode.SaveState, Matrix.CreateScale(Game.ScreenResolution.Width / 1920f,
										Game.ScreenResolution.Height / 1200f, 1f));
				}
				else
					base.Draw();
			}
		}

		public override void Explode() {
			behaviorCounter = 0;
			bossBehavior = BossBehavior.Dying;
			Speed = 0;
			Collidable = false;

			// MusicType.None matches neither music branch in BossFight03.Update, so no cue is
			// restarted there while the death sequence plays.
			Game.CurrentLevel.musicType = MusicType.None;

			// Each ship gets 3000 points and is frozen and made invincible for the ending.
			foreach (Ship ship in Game.AllShips) {
				ship.AddToScore(3000);
				ship.CanMove = false;
				ship.MakeInvincible(true);
			}
		}
	}
}
