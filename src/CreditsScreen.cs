/*
 * Plays the end sequence in two phases. First a credits image scrolls from below the screen until
 * its bottom edge passes above the top. Then slideShowOn flips, and twelve tiles fade in, hold and
 * fade out one after another. After the last tile the music stops and the game restarts. Content
 * loads on the first Update, so Draw checks for nulls until then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class CreditsScreen : StarFieldGameComponent
    {
        public Projectile credits;

        public Texture2D[] slideshow;
        int currentslide;
        int slidetimer;

        Entity slideEntity;

        Texture2D creditsTexture;

        bool slideShowOn;

        public CreditsScreen(StarFieldGame game)
            : base(game)
        {
        }

        public void LoadContent()
        {
            Texture2D text = Game.Content.Load<Texture2D>(@"Images\Text\credits");
            // Twelve tiles: an opening tile, nine boss tiles, one hero tile chosen by player count
            // and a closing tile.
            slideshow = new Texture2D[12];
            slideshow[0] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_first");
            slideshow[1] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss01");
            slideshow[2] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss02");
            slideshow[3] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss03");
            slideshow[4] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss04");
            slideshow[5] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss05");
            slideshow[6] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss06");
            slideshow[7] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss07");
            slideshow[8] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss08");
            slideshow[9] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_boss09");
            if (Game.NumPlayers == 1)
            {
                slideshow[10] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_hero1");
            }
            else if (Game.NumPlayers == 2)
            {
                slideshow[10] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_hero2");
            }
            else if (Game.NumPlayers == 3)
            {
                slideshow[10] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_hero3");
            }
            else
            {
                // Any player count other than 1, 2 or 3 gets the four-hero tile.
                slideshow[10] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_hero4");
            }

            slideshow[11] = Game.Content.Load<Texture2D>(@"Images\Tiles\tile_theend");

            creditsTexture = Game.Content.Load<Texture2D>(@"Images\Text\credits");

            // Starts at Y 1200 with speed 1; Update watches for its bottom edge going above 0 to
            // end this phase.
            credits = new Projectile(Game, text, new Point(360, 1200), 90);
            credits.Speed = 1;
        }

        public override void Update(GameTime gameTime)
        {
            // Lazy load on the first update; the slide entity starts with alpha 0, so it is
            // invisible until its first fade-in.
            if(slideshow == null)
            {
                LoadContent();
                slideEntity = new Entity(Game, slideshow[0], new Point(550, 200));
                slideEntity.Tint = new Color(255, 255, 255, 0);
            }

            // Per slide: ticks 0 to 49 fade in (alpha = t*5, reaching 245 at 49), 50 to 250 hold
            // that tint, 251 to 299 fade out (250 down to 10), and 300 advances.
            if (currentslide < 12 && slideShowOn)
            {
                slideEntity.Update(gameTime);
                if (slidetimer < 50)
                {
                    slideEntity.Tint = new Color(255, 255, 255, (int)(byte)(slidetimer*5));
                }
                else if (slidetimer > 250 && slidetimer < 300)
                {
                    slideEntity.Tint = new Color(255, 255, 255, (int)(byte)(255 - ((slidetimer - 250) * 5)));
                }
                else if (slidetimer == 300)
                {
                    // After the reset, the increment below makes the next slide start at 1, so
                    // later slides take 300 updates.
                    slidetimer = 0;
                    currentslide++;
                    if (currentslide < 12)
                    {
                        // Swaps the texture inside the existing entity's array instead of creating
                        // a new entity.
                        slideEntity.Textures2D[0] = slideshow[currentslide];
                    }
                    else
                    {
                        // Past the twelfth slide the music is cut and Game.Restart runs.
                        Game.SoundHandler.cue.Stop(Microsoft.Xna.Framework.Audio.AudioStopOptions.Immediate);
                        Game.Restart();
                    }
                    
                }
                slidetimer++;
            }

            if(!slideShowOn)
            {
                credits.Update(gameTime);
                if (credits.Rectangle.Bottom < 0)
                {
                    slideShowOn = true;
                }
            }
            base.Update(gameTime);
        }

        public void Draw()
        {
            // During the scroll phase the slide entity is still drawn, but with alpha 0, so only
            // the credits show.
            if (slideshow != null && currentslide < 12)
            {
                slideEntity.Draw();
            }
            if (!slideShowOn && credits != null)
            {
                credits.Draw();
            }
        }
    }
}
