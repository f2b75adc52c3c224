/*
 * Runs delegates once after a delay. Each added behavior holds a time in milliseconds, and every
 * update adds elapsed game time to one running timer, then fires and drops each behavior whose
 * time has been reached. Times count from construction or the last ClearBehavior, not from the
 * AddBehavior call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace StarField
{
    public class Behavior : StarFieldGameComponent
    {
        public delegate void BehaviorDel();

        /// <summary>
        /// Milliseconds of game time since construction or the last ClearBehavior; each
        /// BehaviorTimer.Time is compared against it.
        /// </summary>
        double timer;

        protected class BehaviorTimer
        {
            public double Time;
            public BehaviorDel BehaviorDel;

            public BehaviorTimer(BehaviorDel del, int time)
            {
                this.BehaviorDel = del;
                this.Time = time;
            }
        }

        List<BehaviorTimer> behaviorTimerList;

        public Behavior(Game game) : base(game)
        {
            timer = 0;
            behaviorTimerList = new List<BehaviorTimer>();
        }

        /// <summary>
        /// The time is a threshold on the shared timer, so adding 500 when the timer already reads
        /// 800 fires on the next update.
        /// </summary>
        public void AddBehavior(BehaviorDel del, int time)
        {
            behaviorTimerList.Add(new BehaviorTimer(del, time));
        }

        public void ClearBehavior()
        {
            behaviorTimerList.Clear();
            // Resetting the timer makes times added after this call count from here.
            timer = 0;

        }


        public override void Update(GameTime gameTime)
        {
            timer += gameTime.ElapsedGameTime.TotalMilliseconds;

            List<BehaviorTimer> markedForDeath = new List<BehaviorTimer>();
            // The list is walked from a copy, so a delegate may add or clear behaviors.
            foreach (BehaviorTimer bt in behaviorTimerList.ToArray())
            {
                if (timer >= bt.Time)
                {
                    bt.BehaviorDel();
                    markedForDeath.Add(bt);
                }
            }
             
            // Removal comes after the loop so the list is not changed while it is being walked.
            foreach (BehaviorTimer bt in markedForDeath)
            {
                behaviorTimerList.Remove(bt);
            }

            base.Update(gameTime);
        }
    }
}
