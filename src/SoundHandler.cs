/*
 * Owns two separate XACT audio setups, one for sound effects and one for music, each an engine
 * with its sound and wave bank loaded from fixed content paths, and ticks both engines every
 * update. Other classes store the music cue they play in cue, so one field holds the current
 * track.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace StarField
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    public class SoundHandler : StarFieldGameComponent
    {
        public StarFieldGame Game
        {
            get { return base.Game; }
        }

        public AudioEngine engine;
        public SoundBank soundBank;
        public WaveBank waveBank;

        public AudioEngine musicEngine;
        public SoundBank musicSoundBank;
        public WaveBank musicWaveBank;

        public Cue cue;
        

        public SoundHandler(StarFieldGame game) : base(game)
        {
            // Each bank is bound to the engine it is created with, so music cues must come from
            // musicSoundBank and effects from soundBank.
            engine = new AudioEngine("Content\\Sounds\\StarFieldSounds.xgs");
            soundBank = new SoundBank(engine, "Content\\Sounds\\Sound Bank.xsb");
            waveBank = new WaveBank(engine, "Content\\Sounds\\Wave Bank.xwb");

            musicEngine = new AudioEngine("Content\\Music\\StarFieldMusic.xgs");
            musicSoundBank = new SoundBank(musicEngine, "Content\\Music\\Sound Bank.xsb");
            musicWaveBank = new WaveBank(musicEngine, "Content\\Music\\Wave Bank.xwb");
        }
        


        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime)
        {
            if (engine != null)
            {
                // XACT engines need regular Update calls for cues to keep playing and advance.
                engine.Update();
            }

            if (musicEngine != null)
            {
                musicEngine.Update();
            }
        }
    }
}
