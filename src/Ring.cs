/*
 * Homing projectile that targets one random ship chosen at creation and re-aims at it every 10th
 * update while that ship is alive and not flashing. It queues itself for removal after 400 such
 * updates, or as soon as the target dies or flashes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace StarField
{
    public class Ring : Projectile
    {
        private int counter;
        private Ship hatedShip;

        public Ring(StarFieldGame game, Point position) : base(game, game.contentHandler.Ring, position, -90, new Size(50, 50), 4)
        {
            hatedShip = Utility.PickRandomShip(game);
            this.Speed = 6;
        }

        public override void Update(GameTime gameTime)
        {
            if (hatedShip.IsAlive && !hatedShip.IsFlashing)
            {
                counter++;
                // Removal goes through entitiesToBeRemoved because this runs inside the game's
                // loop over MainEntityList.
                if (counter % 10 == 0)
                {
                    this.Direction = (int)Utility.GetDegreesFromPoints(this.Center, hatedShip.Center);
                }
                if (counter == 400)
                {
                    Game.entitiesToBeRemoved.Add(this);
                }
            }
            else
            {
                Game.entitiesToBeRemoved.Add(this);
            }
            base.Update(gameTime);
        }

        public override void Collide(Entity collidesWith)
        {
            base.Collide(collidesWith);
        }
    }
}
