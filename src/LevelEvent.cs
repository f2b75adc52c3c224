/*
 * Pairs a parameterless callback with a Time in level milliseconds; Level.Update runs the callback
 * once its counter reaches Time, then discards the event.
 */
namespace StarField
{
    public delegate void LevelEventDelegate();

    public class LevelEvent
    {
        public LevelEventDelegate LevelEventFunction;
        public int Time;
        public LevelEvent(int time)
        {
            this.Time = time;
        }
        public LevelEvent(LevelEventDelegate levelEventFunction, int time)
        {
            this.Time = time;
            this.LevelEventFunction = levelEventFunction;
        }

    }
}
