namespace StarField
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (StarFieldGame game = new StarFieldGame(args))
            {
                game.Run();
            }
        }
    }
#endif
}
