// XNA Framework 3.1 members that MonoGame (XNA 4.0's API) lacks. Each hands on to MonoGame, so
// the game's call sites stay as they were written for XNA 3.1.
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        None, AlphaBlend, Additive
    }

    /// <summary>
    /// XNA 4.0 has no counterpart: SpriteBatch no longer saves and restores device state.
    /// </summary>
    public enum SaveStateMode
    {
        None, SaveState
    }

    public static class Xna31Compat
    {
        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode, SpriteSortMode sortMode,
            SaveStateMode stateMode, Matrix transformMatrix)
        {
            BlendState blendState = BlendState.Opaque;
            if (blendMode == SpriteBlendMode.AlphaBlend) { blendState = BlendState.NonPremultiplied; }
            else if (blendMode == SpriteBlendMode.Additive) { blendState = BlendState.Additive; }
            spriteBatch.Begin(sortMode, blendState, null, null, null, null, transformMatrix);
        }

        /// <summary>
        /// XNA 4.0 has no effect-wide begin and end; each pass is applied on its own.
        /// </summary>
        public static void Begin(this Effect effect)
        {
        }

        public static void End(this Effect effect)
        {
        }

        public static void Begin(this EffectPass pass)
        {
            pass.Apply();
        }

        public static void End(this EffectPass pass)
        {
        }
    }
}
