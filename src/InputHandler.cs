/*
 * Polls the keyboard and four gamepads on each Update and turns them into game actions chosen by
 * Game.GameState. Many actions trigger only on a press edge, found by comparing the new state with
 * the one saved from the previous Update, so the saved states are seeded in Initialize and
 * replaced at the end of every Update. In Normal state each of the first NumPlayers slots drives
 * its ship, or the in-game menu while paused; EndLevel advances to the next level; Title drives
 * the main and difficulty menus with player one's controls. Key bindings come from
 * Controls.GetKeyboardControl as nullable keys.
 */
namespace StarField
{
	public class InputHandler : StarFieldGameComponent
	{
		/// <summary>
		/// Keyboard state from the previous Update; a key counts as pressed this frame only if it
		/// is down now and was up here.
		/// </summary>
		private Microsoft.Xna.Framework.Input.KeyboardState oldKeyboardState;
		/// <summary>
		/// Previous states of pads One to Four, kept separately so each player's buttons get their
		/// own press-edge check.
		/// </summary>
		private Microsoft.Xna.Framework.Input.GamePadState oldGamepadState1;
		private Microsoft.Xna.Framework.Input.GamePadState oldGamepadState2;
		private Microsoft.Xna.Framework.Input.GamePadState oldGamepadState3;
		private Microsoft.Xna.Framework.Input.GamePadState oldGamepadState4;
		public InputHandler(Microsoft.Xna.Framework.Game game) : base(game)
		{
		}
		/// <summary>
		/// Seeds the saved states with current input so anything held at startup isn't read as a
		/// new press on the first Update.
		/// </summary>
		public override void Initialize()
		{
			this.oldKeyboardState = Microsoft.Xna.Framework.Input.Keyboard.GetState();
			this.oldGamepadState1 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.One);
			this.oldGamepadState2 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Two);
			this.oldGamepadState3 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Three);
			this.oldGamepadState4 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Four);
			base.Initialize();
		}
		public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
		{
			// Back on pad one exits in every state; no return follows Exit, so the rest of this
			// Update still runs.
			if (Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.One).Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
			{
				this.Game.Exit();
			}
			// Each state is read once per Update so every branch sees the same snapshot, which
			// becomes the saved state at the end.
			Microsoft.Xna.Framework.Input.KeyboardState keyboardState = Microsoft.Xna.Framework.Input.Keyboard.GetState();
			Microsoft.Xna.Framework.Input.GamePadState gamepadState1 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.One);
			Microsoft.Xna.Framework.Input.GamePadState gamepadState2 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Two);
			Microsoft.Xna.Framework.Input.GamePadState gamepadState3 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Three);
			Microsoft.Xna.Framework.Input.GamePadState gamepadState4 = Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.Four);
			if (this.Game.GameState == GameState.Normal)
			{
				// Slots run in order from 0 to NumPlayers-1, so player one's actions apply first
				// within a frame.
				for (int i = 0; i < this.Game.NumPlayers; i++)
				{
					// Defaults are pad one with no ship; the chain below maps slot i to the pad,
					// saved state, ship and PlayerIndex numbered i+1.
					Microsoft.Xna.Framework.Input.GamePadState gamepadState = gamepadState1;
					Microsoft.Xna.Framework.Input.GamePadState oldGamepadState = this.oldGamepadState1;
					Ship ship = null;
					Microsoft.Xna.Framework.PlayerIndex player = Microsoft.Xna.Framework.PlayerIndex.One;
					if (i == 0)
					{
						gamepadState = gamepadState1;
						oldGamepadState = this.oldGamepadState1;
						ship = this.Game.ship;
						player = Microsoft.Xna.Framework.PlayerIndex.One;
					}
					if (i == 1)
					{
						gamepadState = gamepadState2;
						oldGamepadState = this.oldGamepadState2;
						ship = this.Game.ship2;
						player = Microsoft.Xna.Framework.PlayerIndex.Two;
					}
					if (i == 2)
					{
						gamepadState = gamepadState3;
						oldGamepadState = this.oldGamepadState3;
						ship = this.Game.ship3;
						player = Microsoft.Xna.Framework.PlayerIndex.Three;
					}
					if (i == 3)
					{
						gamepadState = gamepadState4;
						oldGamepadState = this.oldGamepadState4;
						ship = this.Game.ship4;
						player = Microsoft.Xna.Framework.PlayerIndex.Four;
					}
					// Unpaused, each slot steers its ship; paused, each slot's input goes to the
					// shared in-game menu instead.
					if (!this.Game.paused)
					{
						// A dead or immobile ship ignores all of its player's input, including
						// pausing and the invincibility toggle.
						if (ship.IsAlive && ship.CanMove)
						{
							if (gamepadState.IsConnected)
							{
								// Stick Y is negated because XNA reports up as positive while
								// screen Y grows downward.
								ship.JoystickMove(gamepadState.ThumbSticks.Left.X, -1f * gamepadState.ThumbSticks.Left.Y);

								// D-pad and keyboard moves are level-triggered: Move runs every
								// frame the input is held, so a pad press and a key press for the
								// same direction both apply.
								if (gamepadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
								{
									ship.Move(Direction.Left, true);
								}
								if (gamepadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
								{
									ship.Move(Direction.Right, true);
								}
								if (gamepadState.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
								{
									ship.Move(Direction.Up, true);
								}
								if (gamepadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
								{
									ship.Move(Direction.Down, true);
								}
								// Firing starts only on the press edge and stops once neither A
								// nor the keyboard fire key is held; with a fire key mapped, the
								// keyboard check below does the stopping.
								if (gamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released && Controls.GetKeyboardControl(player, PlayerAction.Fire) == null)
								{
									ship.StopShooting();
								}
								// Shooting starts only on the frame A changes from released to
								// pressed, so holding A doesn't restart it each frame.
								if (gamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
								{
									if (oldGamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released)
									{
										ship.StartShooting();
									}
								}
							}
							// Keyboard movement runs whether or not a pad is connected; a null
							// binding is skipped.
							if (Controls.GetKeyboardControl(player, PlayerAction.Up) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Up).Value))
							{
								ship.Move(Direction.Up, true);
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Down) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Down).Value))
							{
								ship.Move(Direction.Down, true);
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Left) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Left).Value))
							{
								ship.Move(Direction.Left, true);
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Right) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Right).Value))
							{
								ship.Move(Direction.Right, true);
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Fire) != null)
							{
								if (!keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Fire).Value) && gamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									ship.StopShooting();
								}
								// Keyboard fire starts on the key's own press edge, independent of
								// the pad's A edge.
								if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Fire).Value))
								{
									if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Fire).Value))
									{
										ship.StartShooting();
									}
								}
							}
							// Spread fire, invincibility and pause act once per key press, on the
							// frame the key goes down.
							if (Controls.GetKeyboardControl(player, PlayerAction.FireSpread) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.FireSpread).Value))
							{
								if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.FireSpread).Value))
								{
									ship.FireSpread();
								}
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Invincibility) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Invincibility).Value))
							{
								if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Invincibility).Value))
								{
									// Toggles, so the next press turns invincibility back off; the
									// pad's Y button toggles the same flag.
									ship.MakeInvincible(!ship.IsInvincible);
								}
							}
							if (Controls.GetKeyboardControl(player, PlayerAction.Start) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Start).Value))
							{
								if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Start).Value))
								{
									this.Game.Pause();
								}
							}
							if (gamepadState.IsConnected)
							{
								// Pad Y and Start are checked after the keyboard, each on its
								// press edge; Start here pauses, while the paused branch uses it
								// to select.
								if (gamepadState.Buttons.Y == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState.Buttons.Y == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									ship.MakeInvincible(!ship.IsInvincible);
								}
								if (gamepadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									this.Game.Pause();
								}
							}
						}
					}
					else
					{
						// While paused, Start or A on this slot's pad selects the current menu
						// item, but the D-pad and stick checks below read pad one's state.
						if (gamepadState.IsConnected)
						{
							if (gamepadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released)
							{
								this.Game.inGameMenu.MakeSelection();
							}
							if (gamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
							{
								if (oldGamepadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									this.Game.inGameMenu.MakeSelection();
								}
							}
							// D-pad up and down both call ChoiceToggle, so either direction moves
							// the selection the same way.
							if (gamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
							{
								if (this.oldGamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									this.Game.inGameMenu.ChoiceToggle();
								}
							}
							if (gamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
							{
								if (this.oldGamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Released)
								{
									this.Game.inGameMenu.ChoiceToggle();
								}
							}
							// Crossing half deflection counts as one step: Y moving from -0.4 to
							// -0.6 toggles once, and holding at -0.6 does nothing more.
							if (gamepadState1.ThumbSticks.Left.Y <= -.5f)
							{
								if (oldGamepadState1.ThumbSticks.Left.Y > -.5f)
								{
									this.Game.inGameMenu.ChoiceToggle();
								}
							}
							if (gamepadState1.ThumbSticks.Left.Y >= .5f)
							{
								if (oldGamepadState1.ThumbSticks.Left.Y < .5f)
								{
									this.Game.inGameMenu.ChoiceToggle();
								}
							}
						}
						// Keyboard menu input uses this slot's own bindings, each acting on the
						// frame the key goes down.
						if (Controls.GetKeyboardControl(player, PlayerAction.Up) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Up).Value))
						{
							if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Up).Value))
							{
								this.Game.inGameMenu.ChoiceToggle();
							}
						}
						if (Controls.GetKeyboardControl(player, PlayerAction.Down) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Down).Value))
						{
							if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Down).Value))
							{
								this.Game.inGameMenu.ChoiceToggle();
							}
						}
						if (Controls.GetKeyboardControl(player, PlayerAction.Start) != null && keyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Start).Value))
						{
							if (!this.oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(player, PlayerAction.Start).Value))
							{
								this.Game.inGameMenu.MakeSelection();
							}
						}
					}
				}
			}
			else if (this.Game.GameState == GameState.EndLevel)
			{
				// Pad one's Start or player one's Start key clears musicStarted, so the end screen
				// plays its cue again next time, and then starts the next level.
				if (gamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
				{
					if (oldGamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released)
					{
						this.Game.EndLevelScreen.musicStarted = false;
						this.Game.StartNextLevel();
					}
				}
				// Assumes player one has a Start key bound: calling Value on an empty nullable
				// throws, and the Title branch relies on the same bindings.
				if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
				{
					if (this.oldKeyboardState.IsKeyUp(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
					{
						this.Game.EndLevelScreen.musicStarted = false;
						this.Game.StartNextLevel();
					}
				}
			}
			else if (this.Game.GameState == GameState.Title)
			{
				// Exactly one title layer takes input per frame: the main menu if active, else the
				// difficulty menu, else Start on pad one or the keyboard shows the main menu.
				if (this.Game.mainMenu.IsActive)
				{
					// Menu keys are player one's Up, Down and Start bindings, all used without
					// null checks.
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Down).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Down).Value))
						{
							this.Game.mainMenu.ChoiceDown();
						}
					}
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Up).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Up).Value))
						{
							this.Game.mainMenu.ChoiceUp();
						}
					}
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
						{
							// The selected choice is stored as the player count before
							// ChoiceSelect runs; the gamepad confirm below does the same.
							this.Game.NumPlayers = this.Game.mainMenu.SelectedChoice;
							this.Game.mainMenu.ChoiceSelect();
						}
					}
					// Pad one's D-pad, A and Start mirror the keyboard, each on its press edge.
					if (gamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
					{
						if (oldGamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Released)
						{
							this.Game.mainMenu.ChoiceUp();
						}
					}
					if (gamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
					{
						if (oldGamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Released)
						{
							this.Game.mainMenu.ChoiceDown();
						}
					}
					if ((gamepadState1.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState1.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released)
						|| (gamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released))
					{
						this.Game.NumPlayers = this.Game.mainMenu.SelectedChoice;
						this.Game.mainMenu.ChoiceSelect();
					}
					// Stick down past -0.5 steps down and stick up past 0.5 steps up, once per
					// crossing, as in the in-game menu.
					if (gamepadState1.ThumbSticks.Left.Y <= -.5f)
					{
						if (oldGamepadState1.ThumbSticks.Left.Y > -.5f)
						{
							this.Game.mainMenu.ChoiceDown();
						}
					}
					if (gamepadState1.ThumbSticks.Left.Y >= .5f)
					{
						if (oldGamepadState1.ThumbSticks.Left.Y < .5f)
						{
							this.Game.mainMenu.ChoiceUp();
						}
					}
				}
				else if (this.Game.difficultyMenu.IsActive)
				{
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Down).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Down).Value))
						{
							this.Game.difficultyMenu.ChoiceDown();
						}
					}
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Up).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Up).Value))
						{
							this.Game.difficultyMenu.ChoiceUp();
						}
					}
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
					{
						if (!oldKeyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
						{
							this.Game.difficultyMenu.ChoiceSelect();
						}
					}
					if (gamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
					{
						if (oldGamepadState1.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Released)
						{
							this.Game.difficultyMenu.ChoiceUp();
						}
					}
					if (gamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
					{
						if (oldGamepadState1.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Released)
						{
							this.Game.difficultyMenu.ChoiceDown();
						}
					}
					if ((gamepadState1.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState1.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Released)
						|| (gamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed && oldGamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released))
					{
						// ChoiceSelect runs for A or Start; if both are pressed in the same frame
						// it still runs once, since the checks are joined by OR.
						this.Game.difficultyMenu.ChoiceSelect();
					}
					if (gamepadState1.ThumbSticks.Left.Y <= -.5f)
					{
						if (oldGamepadState1.ThumbSticks.Left.Y > -.5f)
						{
							this.Game.difficultyMenu.ChoiceDown();
						}
					}
					if (gamepadState1.ThumbSticks.Left.Y >= .5f)
					{
						if (oldGamepadState1.ThumbSticks.Left.Y < .5f)
						{
							this.Game.difficultyMenu.ChoiceUp();
						}
					}
				}
				else
				{
					// Neither menu is up: a fresh Start press on pad one or the keyboard shows the
					// main menu.
					if (gamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
					{
						if (oldGamepadState1.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Released)
						{
							this.Game.mainMenu.Show();
						}
					}
					if (keyboardState.IsKeyDown(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
					{
						if (oldKeyboardState.IsKeyUp(Controls.GetKeyboardControl(Microsoft.Xna.Framework.PlayerIndex.One, PlayerAction.Start).Value))
						{
							this.Game.mainMenu.Show();
						}
					}
				}
			}
			// Saved last so they serve as the previous input on the next Update; without this,
			// held inputs would keep reading as new presses.
			this.oldKeyboardState = keyboardState;
			this.oldGamepadState1 = gamepadState1;
			this.oldGamepadState2 = gamepadState2;
			this.oldGamepadState3 = gamepadState3;
			this.oldGamepadState4 = gamepadState4;
			base.Update(gameTime);
		}
	}
}
