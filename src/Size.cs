/*
 * Holds an integer width and height that can be changed after construction; being a class, an
 * instance handed to several owners is shared, not copied.
 */
using Microsoft.Xna.Framework;

namespace StarField
{
    /// <summary>
    /// The dimensions of the object
    /// </summary>
    public class Size
    {
        private int height;
        private int width;

        public int Height
        {
            get { return this.height; }
            set { this.height = value; }
        }
        
        public int Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        public Size(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
