/*
 * Holds a list of points together with a separate copy of its starting points, so RecyclePath can
 * restore the live list to how it began. The class itself only fills and restores the list;
 * anything that walks or trims it does so through PointList.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace StarField
{
    public class Path
    {
        private List<Point> pointList;
        /// <summary>
        /// Snapshot of the starting points that RecyclePath copies from; nothing in this class
        /// changes it after construction.
        /// </summary>
        private List<Point> oldPointList;
        private bool repeatPath;
        /// <summary>
        /// Both are 10 after init; the List constructor skips init, so there they stay 0 and
        /// repeatPath stays false.
        /// </summary>
        public int pathchangefrequency;
        public int pathchangecounter;

         public bool RepeatPath
        {

            get { return this.repeatPath; }
            set { this.repeatPath = value; }
            
        }

        public List<Point> PointList
        {
            get { return this.pointList; }
            set { this.pointList = value; }
        }

        public Path()
        {
            init();
        }

        public Path(Point[] path)
        {
            init();
            foreach (Point p in path)
            {
                oldPointList.Add(p);
                this.pointList.Add(p);
            }
        }

        public Path(Point[] path, bool repeatPath)
        {
            init();
            foreach (Point p in path)
            {
                pointList.Add(p);
                oldPointList.Add(p);
            }
            this.repeatPath = repeatPath;
        }

        public Path(List<Point> path)
        {
            // Keeps the caller's list object itself, so changes made through either reference show
            // in both; only oldPointList gets its own filled copy.
            pointList = path;
            oldPointList = new List<Point>();
            foreach (Point p in pointList)
            {
                oldPointList.Add(p);
            }
        }

        private void init()
        {
            PointList = new List<Point>();
            oldPointList = new List<Point>();
            pathchangefrequency = 10;
            pathchangecounter = 10;
            repeatPath = false;
        }

        //add the path back to the list
        public void RecyclePath()
        {
            // Clearing first stops points still left in the live list from being duplicated when
            // the snapshot is copied back.
            this.pointList.Clear();
            foreach (Point p in oldPointList)
            {
                this.pointList.Add(p);
            }
        }
    }
}
