/*
 * Base game object: it holds animation frames, an integer draw rectangle, a collision rectangle
 * kept at collisionRectangleOffset from it, double-precision X and Y, a tint, visibility and a
 * Behavior. Update advances the animation frame and then the behaviour. Draw renders the current
 * frame into the rectangle and can overlay the collision box. Changes made through X, Y, Move or
 * Size keep the draw and collision rectangles in step. The Rectangle, Position and
 * CollisionRectangle setters change only their own value. Collide is an empty hook that subclasses
 * override.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace StarField
{
    public class Entity : StarFieldGameComponent
    {
        private Texture2D[] textures2d;
        private bool polygonCollision;
        private bool visible;
        private Rectangle rectangle;
        private string name;
        private double x;
        private double y;
        private bool hasBounds;
        private float speed;
        private Color tint;
        private Rectangle collisionRectangle;
        /// <summary>
        /// Added to the draw rectangle's corner whenever X, Y or Move repositions the collision
        /// rectangle. It is zero unless set.
        /// </summary>
        public Point collisionRectangleOffset;
        private Behavior behavior;
        /// <summary>
        /// Number of extra updates each frame is held. Zero also makes LastFrame report false.
        /// </summary>
        private int animationSpeed;
        private int animationTimer;
        /// <summary>
        /// Index into Textures2D of the frame that Draw uses. Update advances it.
        /// </summary>
        public int currentFrame;
        private bool collidable;
        public Texture2D[] Textures2D
        {
            get { return textures2d; }
            set { textures2d = value; }
        }
        public bool PolygonCollision
        {
            get { return polygonCollision; }
            set { polygonCollision = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        public Rectangle Rectangle
        {
            get { return rectangle; }
            set { rectangle = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public bool LastFrame
        {
            get 
            {
                // Non-animated entities never report a last frame, even when they have a single
                // texture.
                if (animationSpeed == 0) { return false; }
                return currentFrame == (textures2d.Length - 1); 
            }
        }
        public Point Position
        {
            get { return new Point(rectangle.X, rectangle.Y); }
            // Moves only the draw rectangle. The X and Y doubles and the collision rectangle keep
            // their old values.
            set { rectangle = new Rectangle(value.X, value.Y, rectangle.Width, rectangle.Height); }
        }
        public Point Center
        {
            get { return new Point(rectangle.X + (rectangle.Width / 2), rectangle.Y + (rectangle.Height / 2)); }
        }
        public double X
        {
            get { return x; }
            set
            {
                this.x = value;
                // The fractional value stays in x while the rectangle gets the truncated integer,
                // so small steps add up: adding 0.4 three times to 10 gives 11.2 and a rectangle X
                // of 11.
                rectangle = new Rectangle((int)value, rectangle.Y, rectangle.Width, rectangle.Height);
                collisionRectangle = new Rectangle(rectangle.X + collisionRectangleOffset.X, rectangle.Y + collisionRectangleOffset.Y,
                    collisionRectangle.Width, collisionRectangle.Height);
            }
        }
        public double Y
        {
            get { return y; }
            set
            {
                this.y = value;
                rectangle = new Rectangle(rectangle.X, (int)value, rectangle.Width, rectangle.Height);
                collisionRectangle = new Rectangle(rectangle.X + collisionRectangleOffset.X, rectangle.Y + collisionRectangleOffset.Y,
                    collisionRectangle.Width, collisionRectangle.Height);
            }
        }
        public bool HasBounds
        {
            get { return hasBounds; }
            set { hasBounds = value; }
        }
        public Size Size
        {
            get { return new Size(rectangle.Width, rectangle.Height); }
            set
            {
                rectangle = new Rectangle(rectangle.X, rectangle.Y, value.Width, value.Height);
                // The collision box takes the full new size but keeps its own position.
                collisionRectangle = new Rectangle(collisionRectangle.X, collisionRectangle.Y, value.Width, value.Height);
            }
        }
        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        public Color Tint
        {
            get { return tint; }
            set { tint = value; }
        }
        public Rectangle CollisionRectangle
        {
            get { return collisionRectangle; }
            set { collisionRectangle = value; }
        }
        public Behavior Behavior
        {
            get { return behavior; }
            set { behavior = value; }
        }
        public bool Collidable
        {
            get { return collidable; }
            set { collidable = value; }
        }
        public Entity(Game game, Texture2D texture, Point position): base(game)
        {
            init(game, new Texture2D[] { texture }, position, null, 0);
        }
        public Entity(Game game, Texture2D texture, Point position, Size size)
            : base(game)
        {
            init(game, new Texture2D[] { texture }, position, size, 0);
        }
        public Entity(Game game, Texture2D[] textures, Point position, Size size, int animationSpeed)
            : base(game)
        {
            init(game, textures, position, size, animationSpeed);
        }
        private void init(Game game, Texture2D[] textures, Point position, Size size, int animationSpeed)
        {
            // The array is copied, so later changes to the caller's array do not change this
            // entity's frames.
            textures2d = new Texture2D[textures.Length];
            currentFrame = 0;
            animationTimer = 0;
            behavior = new Behavior(Game);
            this.animationSpeed = animationSpeed;
            for (int i = 0; i < textures.Length; i++)
            {
                textures2d[i] = textures[i];
            }
            // With no size given, the size comes from the first texture's dimensions.
            if(textures2d[0] != null && size == null)
            {
                size = new Size(textures2d[0].Width, textures2d[0].Height);
            }
            rectangle = new Rectangle(position.X, position.Y, size.Width, size.Height);
            // The collision box starts equal to the draw rectangle. Setting X and Y then fills the
            // doubles and shifts the box by the offset, which is still zero here.
            collisionRectangle = rectangle;
            X = Rectangle.X;
            Y = Rectangle.Y;
            tint = Color.White;
            visible = true;
            hasBounds = true;
            collidable = true;
        }
        public override void Initialize()
        {
            base.Initialize();
        }
        public override void Update(GameTime gameTime)
        {
            if(textures2d.Length > 1)
            {
                // With animationSpeed 3 the timer goes 0, 1, 2, 3 and the frame advances on the
                // fourth update, so each frame lasts animationSpeed + 1 updates and wraps to 0
                // after the last. Entities with a single texture never change frame.
                if(animationTimer < animationSpeed)
                {
                    animationTimer++;
                }
                else
                {
                    animationTimer = 0;
                    currentFrame++;
                    if (currentFrame > (textures2d.Length - 1)) { currentFrame = 0; }
                }
            }
            // The behaviour runs after the frame change and before the base component update.
            behavior.Update(gameTime);
            base.Update(gameTime);
        }
        public virtual void Draw()
        {
            if (visible)
            {
                //draw entity
                Game.MainSpriteBatch.Draw(textures2d[currentFrame], rectangle, Tint);
                //draw collision rectangles
                if (Game.ShowCollisions)
                {
                    // The square image is stretched over the collision rectangle, and the content
                    // manager is asked for it on every draw.
                    Game.MainSpriteBatch.Draw(Game.Content.Load<Texture2D>(@"Images\square"), collisionRectangle, Color.White);
                }
            }
            //have to reload spritebatch so that rendertarget is not affected by draw matrix for collision rects
            if (Game.ShowCollisions)
            {
                Game.MainSpriteBatch.End();
                Game.MainSpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState,
                    Matrix.CreateScale(Game.ScreenResolution.Width / 1920.0f, Game.ScreenResolution.Height / 1200.0f, 1.0f));
            }
        }
        public void Move(Direction direction)
        {
            Move(direction, false);
        }
        public void Move(Direction direction, bool isBounded)
        {
            Vector2 point = new Vector2(rectangle.X, rectangle.Y);
            // Moves Speed pixels along one axis, starting from the integer rectangle position, so
            // any fraction held in x or y is dropped.
            if (direction == Direction.Up) { point.Y -= Speed; }
            else if (direction == Direction.Down) { point.Y += Speed; }
            else if (direction == Direction.Left) { point.X -= Speed; }
            else if (direction == Direction.Right) { point.X += Speed; }

            if (isBounded)
            {
                // Clamps so that the whole rectangle stays inside ScreenBoundary. If the entity is
                // wider than the boundary, the right-edge clamp wins because it runs second.
                if (point.X < Game.ScreenBoundary.Left) { point.X = Game.ScreenBoundary.Left; }
                if (point.X + Rectangle.Width > Game.ScreenBoundary.Right) { point.X = Game.ScreenBoundary.Right - Rectangle.Width; }
                if (point.Y < Game.ScreenBoundary.Top) { point.Y = Game.ScreenBoundary.Top; }
                if (point.Y + Rectangle.Height > Game.ScreenBoundary.Bottom) { point.Y = Game.ScreenBoundary.Bottom - Rectangle.Height; }
            }
            // Writes the fields directly instead of going through X and Y, then rebuilds both
            // rectangles with the same offset rule.
            x = point.X;
            y = point.Y;
            rectangle = new Rectangle((int)point.X, (int)point.Y, rectangle.Width, rectangle.Height);
            collisionRectangle = new Rectangle((int)point.X + collisionRectangleOffset.X, (int)point.Y + collisionRectangleOffset.Y,
                collisionRectangle.Width, collisionRectangle.Height);
        }
        /// <summary>
        /// Does nothing here. Projectile and Enemy override it and chain back to it.
        /// </summary>
        public virtual void Collide(Entity collidesWith)
        {
        }
    }
}
