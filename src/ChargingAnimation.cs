/*
 * Draws a ring of twelve energy particles around a point; the ring shrinks toward the centre,
 * faster each cycle, while another entity's tint flashes between yellow and white. The constructor
 * places the particles and adds them to the current level. Start and Stop show or hide them, and
 * Update moves them each frame until the cycles end.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    public class ChargingAnimation : StarFieldGameComponent
    {

        Entity[] entities;
        public bool Visible;
        public Point position;
        int radius;
        int speed = 10;
        int initRadius;

        Entity entity;
        
        public ChargingAnimation(StarFieldGame game, Point position, int radius, Entity entityToTint)
            : base(game)
        {
            entities = new Entity[12];
            Visible = false;
            
            this.radius = radius;
            initRadius = radius;

            entity = entityToTint;

            for (int i = 0; i < entities.Length; ++i)
            {
                // Particles sit 30 degrees (2π/12) apart, and each offset is cut down to whole
                // pixels.
                double angle = i * (2 * Math.PI / entities.Length);
                int x = (int)(radius * Math.Cos(angle));
                int y = (int)(radius * Math.Sin(angle));
                entities[i] = new Entity(Game, Game.contentHandler.Energy,
                    new Point(position.X + x, y + position.Y));
                entities[i].Collidable = false;
                this.position = position;

                // The particles go into the current level's particle list, and Stop only hides
                // them.
                Game.CurrentLevel.ParticleList.Add(entities[i]);
            }
            entity.Tint = Color.Yellow;
        }

        public override void Update(GameTime gameTime)
        {

            // With initRadius 100 and speed 10, the radius goes 100, 90 … 30. Then 20 is raised to
            // 25 and the tint flips. On the next frame the radius goes back to 100 and speed
            // becomes 12.
            if (radius > (initRadius) / 4)
            {
                radius -= speed;
                // If the radius lands exactly on a quarter of initRadius, it is not raised and the
                // tint does not flip.
                if (radius < (initRadius) / 4)
                {
                    radius = (initRadius) / 4;
                    if (entity.Tint == Color.Yellow)
                    {
                        entity.Tint = Color.White;
                    }
                    else
                    {
                        entity.Tint = Color.Yellow;
                    }
                }
            }
            else
            {
                radius = (initRadius);
                // Speed grows by 2 each cycle, so the ring shrinks faster until speed reaches 40,
                // which ends the animation.
                if (speed < 40)
                {
                    speed += 2;
                }
                else
                {
                    entity.Tint = Color.White;
                    speed = 20;
                    Visible = false;
                    Stop();
                }
            }

            for (int i = 0; i < entities.Length; ++i)
            {
                double angle = i * (2 * Math.PI / entities.Length);
                int x = (int)(radius * Math.Cos(angle));
                int y = (int)(radius * Math.Sin(angle));
                entities[i].Position = new Point(position.X + x, y + position.Y);
            }

            base.Update(gameTime);
        }

        public void Stop()
        {
            foreach (Entity ent in entities)
            {
                ent.Visible = false;
            }
        }

        public void Start()
        {
            foreach (Entity ent in entities)
            {
                ent.Visible = true;
            }
        }
    }
}
