/*
 * Loads the game's sprite textures through the game's content manager and hands them out through
 * properties. LoadAllContent must run before most getters are read. Every single-texture getter,
 * and four of the six array getters, throws ContentNotLoadedException while its field is still
 * null. A missing load then surfaces as a named error instead of a null texture reaching a draw
 * call. Other classes reach the one instance through the game, as RobotGold does through
 * contentHandler, so they all share the same texture objects.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace StarField
{
    /// <summary>
    /// Thrown by the ContentHandler getters when their backing field is still null, carrying the
    /// name each getter passes in.
    /// </summary>
    public class ContentNotLoadedException : Exception
    {
        /// <summary>
        /// The given name is appended to a fixed sentence to form the message; no inner exception
        /// is recorded.
        /// </summary>
        public ContentNotLoadedException(string name) : base("An attempt was made to access some content that wasn't loaded: " +
                                                     name)
        {
        }
    }

    /// <summary>
    /// Game.Content creates the textures and disposes them when it unloads; this class only keeps
    /// references to them.
    /// </summary>
    public class ContentHandler : StarFieldGameComponent
    {
        #region Property

        /// <summary>
        /// Every backing field stays null until LoadAllContent fills it, and that null is the
        /// not-loaded signal the checked getters test.
        /// </summary>
        private Texture2D ball;
        private Texture2D robot;
        private Texture2D ship;
        private Texture2D ship2;
        private Texture2D ship3;
        private Texture2D ship4;
        private Texture2D robotGray;
        private Texture2D robotIce;
        private Texture2D robotGold;
        private Texture2D star;
        /// <summary>
        /// Ten animation frames; index 0 holds exp1-01 and index 9 holds exp1-10.
        /// </summary>
        private Texture2D[] explosion;
        /// <summary>
        /// Two textures: index 0 is the cyan ball and index 1 the red one.
        /// </summary>
        private Texture2D[] enemyBullet;
        private Texture2D droneYellow;
        private Texture2D droneGreen;
        private Texture2D droneBlue;
        private Texture2D droneRed;
        private Texture2D droneIce;
        /// <summary>
        /// Twelve frames, rounder1 at index 0 through rounder12 at index 11.
        /// </summary>
        private Texture2D[] rounder;
        private Texture2D asteroid1;
        private Texture2D asteroid2;
        private Texture2D asteroid3;
        private Texture2D asteroid4;
        private Texture2D iceAsteroid1;
        private Texture2D iceAsteroid2;
        private Texture2D iceAsteroid3;
        private Texture2D iceAsteroid4;
        private Texture2D megaRounder;
        /// <summary>
        /// Five frames, tribot1 at index 0 through tribot5 at index 4.
        /// </summary>
        private Texture2D[] triBot;
        private Texture2D bossDrone;
        private Texture2D bossDroneBlack;
        private Texture2D bossZetaBlack;
        private Texture2D bossZeta;
        private Texture2D block;
        private Texture2D blockTurret;
        private Texture2D iceRunner;
        private Texture2D energy;
        private Texture2D iceBall;
        private Texture2D bigLaser;
        private Texture2D gasCloud;
        private Texture2D gasMine;
        private Texture2D darkRunner;
        private Texture2D darkBlock;
        private Texture2D darkTurret;
        private Texture2D darkShip;
        private Texture2D darkAsteroid1;
        private Texture2D darkAsteroid2;
        private Texture2D darkAsteroid3;
        private Texture2D darkAsteroid4;
        private Texture2D darkDrone;
        private Texture2D fireBall;
        private Texture2D redBlock;
        /// <summary>
        /// Two textures, ring1 at index 0 and ring2 at index 1.
        /// </summary>
        private Texture2D[] ring;
        private Texture2D[] spiralball;

        /// <summary>
        /// Ball through EnemyBullet have public setters, so outside code can replace a texture;
        /// assigning null puts that property back into its throwing state.
        /// </summary>
        public Texture2D Ball
        {
            get
            {
                if (ball == null) throw new ContentNotLoadedException("ball");
                return ball;
            }
            set { ball = value; }
        }

        public Texture2D Robot
        {
            get
            {
                if (robot == null) throw new ContentNotLoadedException("robot");
                return robot;
            }
            set { robot = value; }
        }

        /// <summary>
        /// Ship through Ship4 load from the assets ship, ship2, ship3 and ship4 in turn.
        /// </summary>
        public Texture2D Ship
        {
            get
            {
                if (ship == null) throw new ContentNotLoadedException("ship");
                return ship;
            }
            set { ship = value; }
        }

        public Texture2D Ship2
        {
            get
            {
                if (ship2 == null) throw new ContentNotLoadedException("ship2");
                return ship2;
            }
            set { ship2 = value; }
        }

        public Texture2D Ship3
        {
            get
            {
                if (ship3 == null) throw new ContentNotLoadedException("ship3");
                return ship3;
            }
            set { ship3 = value; }
        }

        public Texture2D Ship4
        {
            get
            {
                if (ship4 == null) throw new ContentNotLoadedException("ship4");
                return ship4;
            }
            set { ship4 = value; }
        }

        /// <summary>
        /// The three robot variants load from robotgray, robotice and robotgold. The RobotGold
        /// enemy's constructor reads RobotGold, so it throws if a gold robot is built before
        /// LoadAllContent has run.
        /// </summary>
        public Texture2D RobotGray
        {
            get
            {
                if (robotGray == null) throw new ContentNotLoadedException("robotGray");
                return robotGray;
            }
            set { robotGray = value; }
        }

        public Texture2D RobotIce
        {
            get
            {
                if (robotIce == null) throw new ContentNotLoadedException("robotIce");
                return robotIce;
            }
            set { robotIce = value; }
        }

        public Texture2D RobotGold
        {
            get
            {
                if (robotGold == null) throw new ContentNotLoadedException("robotGold");
                return robotGold;
            }
            set { robotGold = value; }
        }

        public Texture2D Star
        {
            get
            {
                if (star == null) throw new ContentNotLoadedException("star");
                return star;
            }
            set { star = value; }
        }

        /// <summary>
        /// Returns the array itself, so writing to an element changes the frame every caller sees;
        /// the null check covers only the array, not the frames in it.
        /// </summary>
        public Texture2D[] Explosion
        {
            get
            {
                if (explosion == null) throw new ContentNotLoadedException("explosion");
                return explosion;
            }
            set { explosion = value; }
        }

        /// <summary>
        /// Callers index 0 for cyan and 1 for red; any higher index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Texture2D[] EnemyBullet
        {
            get
            {
                if (enemyBullet == null) throw new ContentNotLoadedException("enemybullet");
                return enemyBullet;
            }
            set { enemyBullet = value; }
        }

        /// <summary>
        /// The asset names carry numbers, not colours: yellow, green, blue and red are drone1 to
        /// drone4 in that order, and ice is droneice.
        /// </summary>
        public Texture2D DroneYellow
        {
            get
            {
                if (droneYellow == null) throw new ContentNotLoadedException("droneYellow");
                return droneYellow;
            }
            set { droneYellow = value; }
        }

        public Texture2D DroneGreen
        {
            get
            {
                if (droneGreen == null) throw new ContentNotLoadedException("droneGreen");
                return droneGreen;
            }
            set { droneGreen = value; }
        }

        public Texture2D DroneBlue
        {
            get
            {
                if (droneBlue == null) throw new ContentNotLoadedException("droneBlue");
                return droneBlue;
            }
            set { droneBlue = value; }
        }
        public Texture2D DroneRed
        {
            get
            {
                if (droneRed == null) throw new ContentNotLoadedException("droneRed");
                return droneRed;
            }
            set { droneRed = value; }
        }

        public Texture2D DroneIce
        {
            get
            {
                if (droneIce == null) throw new ContentNotLoadedException("droneIce");
                return droneIce;
            }
            set { droneIce = value; }
        }

        /// <summary>
        /// This property and every one after it down to RedBlock has no setter, so LoadAllContent
        /// writes their fields directly.
        /// </summary>
        public Texture2D[] Rounder
        {
            get
            {
                if (rounder == null) throw new ContentNotLoadedException("rounder");
                return rounder;
            }
        }

        /// <summary>
        /// The four plain asteroids load from asteroid1 to asteroid4; each is a single texture
        /// rather than a frame array.
        /// </summary>
        public Texture2D Asteroid1
        {
            get
            {
                if (asteroid1 == null) throw new ContentNotLoadedException("asteroid1");
                return asteroid1;
            }
        }

        public Texture2D Asteroid2
        {
            get
            {
                if (asteroid2 == null) throw new ContentNotLoadedException("asteroid2");
                return asteroid2;
            }
        }

        public Texture2D Asteroid3
        {
            get
            {
                if (asteroid3 == null) throw new ContentNotLoadedException("asteroid3");
                return asteroid3;
            }
        }

        public Texture2D Asteroid4
        {
            get
            {
                if (asteroid4 == null) throw new ContentNotLoadedException("asteroid4");
                return asteroid4;
            }
        }

        /// <summary>
        /// The ice asteroid asset names keep a capital A, iceAsteroid1 to iceAsteroid4, while the
        /// dark asteroid assets are all lowercase.
        /// </summary>
        public Texture2D IceAsteroid1
        {
            get
            {
                if (iceAsteroid1 == null) throw new ContentNotLoadedException("iceAsteroid1");
                return iceAsteroid1;
            }
        }

        public Texture2D IceAsteroid2
        {
            get
            {
                if (iceAsteroid2 == null) throw new ContentNotLoadedException("iceAsteroid2");
                return iceAsteroid2;
            }
        }

        public Texture2D IceAsteroid3
        {
            get
            {
                if (iceAsteroid3 == null) throw new ContentNotLoadedException("iceAsteroid3");
                return iceAsteroid3;
            }
        }

        public Texture2D IceAsteroid4
        {
            get
            {
                if (iceAsteroid4 == null) throw new ContentNotLoadedException("iceAsteroid4");
                return iceAsteroid4;
            }
        }

        /// <summary>
        /// A single texture from megarounder01, unlike Rounder, which is an array of frames.
        /// </summary>
        public Texture2D MegaRounder
        {
            get
            {
                if (megaRounder == null) throw new ContentNotLoadedException("megaRounder");
                return megaRounder;
            }
        }

        public Texture2D[] TriBot
        {
            get
            {
                if (triBot == null) throw new ContentNotLoadedException("tribot");
                return triBot;
            }
        }

        /// <summary>
        /// BossDrone and BossZeta load from boss01 and boss02; the Black variants load from
        /// boss01-black and boss02-black.
        /// </summary>
        public Texture2D BossDrone
        {
            get
            {
                if (bossDrone == null) throw new ContentNotLoadedException("bossZeta");
                return bossDrone;
            }
        }
        public Texture2D BossDroneBlack
        {
            get
            {
                if (bossDroneBlack == null) throw new ContentNotLoadedException("bossDrone");
                return bossDroneBlack;
            }
        }

        public Texture2D BossZetaBlack
        {
            get
            {
                if (bossZetaBlack == null) throw new ContentNotLoadedException("bossZeta");
                return bossZetaBlack;
            }
        }

        public Texture2D BossZeta
        {
            get
            {
                if (bossZeta == null) throw new ContentNotLoadedException("bossZeta");
                return bossZeta;
            }
        }

        /// <summary>
        /// Block and BlockTurret load from block and blockturret; DarkBlock, DarkTurret and
        /// RedBlock are separate textures with their own assets.
        /// </summary>
        public Texture2D Block
        {
            get
            {
                if (block == null) throw new ContentNotLoadedException("block");
                    return block;
            }
        }

        public Texture2D BlockTurret
        {
                get
                {
                if (blockTurret == null) throw new ContentNotLoadedException("blockTurret");
                return blockTurret;
            }
        }

        public Texture2D IceRunner
        {
            get
            {
                if (iceRunner == null) throw new ContentNotLoadedException("iceRunner");
                return iceRunner;
            }
        }

        public Texture2D Energy
        {
            get
            {
                if (energy == null) throw new ContentNotLoadedException("energy");
                return energy;
            }
        }

        public Texture2D IceBall
        {
            get
            {
                if (iceBall == null) throw new ContentNotLoadedException("iceBall");
                return iceBall;
            }
        }

        public Texture2D BigLaser
        {
            get
            {
                if (bigLaser == null) throw new ContentNotLoadedException("bigLaser");
                return bigLaser;
            }
        }
        /// <summary>
        /// GasCloud and GasMine load from gascloud and gasmine.
        /// </summary>
        public Texture2D GasCloud
        {
            get
            {
                if (gasCloud == null) throw new ContentNotLoadedException("gascloud");
                return gasCloud;
            }
        }
        public Texture2D GasMine
        {
            get
            {
                if (gasMine == null) throw new ContentNotLoadedException("gasMine");
                return gasMine;
            }
        }
        public Texture2D DarkRunner
        {
            get
            {
                if (darkRunner == null) throw new ContentNotLoadedException("darkRunner");
                return darkRunner;
            }
        }
        public Texture2D DarkBlock
        {
            get
            {
                if( darkBlock == null) throw new ContentNotLoadedException("darkBlock");
                return darkBlock;
            }
        }
        public Texture2D DarkTurret
        {
            get
            {
                if (darkTurret == null) throw new ContentNotLoadedException("darkTurret");
                return darkTurret;
            }
        }
        public Texture2D DarkShip
        {
            get
            {
                if (darkShip == null) throw new ContentNotLoadedException("darkShip");
                return darkShip;
            }
        }
        /// <summary>
        /// DarkAsteroid1 to DarkAsteroid4 load from darkasteroid1 to darkasteroid4.
        /// </summary>
        public Texture2D DarkAsteroid1
        {
            get
            {
                if( darkAsteroid1==null) throw new ContentNotLoadedException("darkAsteroid1");
                return darkAsteroid1;
            }
        }
        public Texture2D DarkAsteroid2
        {
            get
            {
                if (darkAsteroid2 == null) throw new ContentNotLoadedException("darkAsteroid2");
                return darkAsteroid2;
            }
        }
        public Texture2D DarkAsteroid3
        {
            get
            {
                if (darkAsteroid3 == null) throw new ContentNotLoadedException("darkAsteroid3");
                return darkAsteroid3;
            }
        }
        public Texture2D DarkAsteroid4
        {
            get
            {
                if (darkAsteroid4 == null) throw new ContentNotLoadedException("darkAsteroid4");
                return darkAsteroid4;
            }
        }
        public Texture2D DarkDrone
        {
            get
            {
                if (darkDrone == null) throw new ContentNotLoadedException("darkDrone");
                return darkDrone;
            }
        }
        public Texture2D FireBall
        {
            get
            {
                if (fireBall == null) throw new ContentNotLoadedException("fireBall");
                return fireBall;
            }
        }
        public Texture2D RedBlock
        {
            get
            {
                if(redBlock == null)
                     throw new ContentNotLoadedException("redBlock");
                return redBlock;
            }
        }

        /// <summary>
        /// Has no null check, so before LoadAllContent runs it returns null instead of throwing; a
        /// caller reading it that early must handle null.
        /// </summary>
        public Texture2D[] Ring
        {
            get { return ring; }
            set { ring = value; }
        }
        /// <summary>
        /// Index 0 is whiteball and index 1 blackball; like Ring, it returns null rather than
        /// throwing before loading.
        /// </summary>
        public Texture2D[] SpiralBall
        {
            get { return spiralball; }
            set { spiralball = value; }
        }
        #endregion

        /// <summary>
        /// Loads nothing itself; the textures arrive only when LoadAllContent is called.
        /// </summary>
        public ContentHandler(Game game) : base(game)
        {
        }

    

        /// <summary>
        /// Loads every texture synchronously, in the order written. If an asset is missing, Load
        /// throws, and every field after that point stays null, so its getter throws later. The
        /// content manager caches by asset name, so calling this again returns the same texture
        /// objects.
        /// </summary>
        public void LoadAllContent()
        {
            // Textures that have setters are assigned through their properties here; the get-only
            // ones further down are written to their fields.
            Ball = Game.Content.Load<Texture2D>(@"Images\ball");
            Robot = Game.Content.Load<Texture2D>(@"Images\robot");
            Ship = Game.Content.Load<Texture2D>(@"Images\ship");
            Ship2 = Game.Content.Load<Texture2D>(@"Images\ship2");
            Ship3 = Game.Content.Load<Texture2D>(@"Images\ship3");
            Ship4 = Game.Content.Load<Texture2D>(@"Images\ship4");
            Star = Game.Content.Load<Texture2D>(@"Images\star");
            RobotGray = Game.Content.Load<Texture2D>(@"Images\robotgray");
            RobotGold = Game.Content.Load<Texture2D>(@"Images\robotgold");
            RobotIce = Game.Content.Load<Texture2D>(@"Images\robotice");
            // The array is assigned before it is filled, so the Explosion getter used on the next
            // lines finds a non-null field; reversing the order would throw
            // ContentNotLoadedException.
            Explosion = new Texture2D[10];
            // Each asset number is the index plus one, padded to two digits, so index 9 loads
            // exp1-10.
            Explosion[0] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-01");
            Explosion[1] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-02");
            Explosion[2] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-03");
            Explosion[3] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-04");
            Explosion[4] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-05");
            Explosion[5] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-06");
            Explosion[6] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-07");
            Explosion[7] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-08");
            Explosion[8] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-09");
            Explosion[9] = Game.Content.Load<Texture2D>(@"Images\Explosions\exp1-10");

            // The field is written directly because Rounder has no setter; the array length sets
            // how many numbered assets the loop asks for.
            rounder = new Texture2D[12];
            for (int i = 0;i<rounder.Length;i++)
            {
                // The parentheses make i + 1 a number before it is joined to the string: i = 0
                // loads rounder1 and i = 11 loads rounder12. Without them, i = 0 would produce
                // rounder01.
                rounder[i] = Game.Content.Load<Texture2D>(@"Images\rounder" + (i + 1));
            }

            // Length 5 drives the loop, so it must match the count of tribot assets, tribot1 to
            // tribot5.
            triBot = new Texture2D[5];
            for (int i = 0; i < triBot.Length; i++)
            {
                triBot[i] = Game.Content.Load<Texture2D>(@"Images\tribot" + (i+1));
            }

            megaRounder = Game.Content.Load<Texture2D>(@"Images\megarounder01");
            asteroid1 = Game.Content.Load<Texture2D>(@"Images\asteroid1");
            asteroid2 = Game.Content.Load<Texture2D>(@"Images\asteroid2");
            asteroid3 = Game.Content.Load<Texture2D>(@"Images\asteroid3");
            asteroid4 = Game.Content.Load<Texture2D>(@"Images\asteroid4");
            iceAsteroid1 = Game.Content.Load<Texture2D>(@"Images\iceAsteroid1");
            iceAsteroid2 = Game.Content.Load<Texture2D>(@"Images\iceAsteroid2");
            iceAsteroid3 = Game.Content.Load<Texture2D>(@"Images\iceAsteroid3");
            iceAsteroid4 = Game.Content.Load<Texture2D>(@"Images\iceAsteroid4");
            // The colour-named drone properties map to numbered assets: drone1 is yellow, drone2
            // green, drone3 blue and drone4 red.
            DroneYellow = Game.Content.Load<Texture2D>(@"Images\drone1");
            DroneGreen = Game.Content.Load<Texture2D>(@"Images\drone2");
            DroneBlue = Game.Content.Load<Texture2D>(@"Images\drone3");
            DroneRed = Game.Content.Load<Texture2D>(@"Images\drone4");
            DroneIce = Game.Content.Load<Texture2D>(@"Images\droneice");
            bossDrone = Game.Content.Load<Texture2D>(@"Images\boss01");
            bossZeta = Game.Content.Load<Texture2D>(@"Images\boss02");
            bossDroneBlack = Game.Content.Load<Texture2D>(@"Images\boss01-black");
            bossZetaBlack = Game.Content.Load<Texture2D>(@"Images\boss02-black");
            block = Game.Content.Load<Texture2D>(@"Images\block");
            blockTurret = Game.Content.Load<Texture2D>(@"Images\blockturret");
            iceRunner = Game.Content.Load<Texture2D>(@"Images\icerunner");
            iceBall = Game.Content.Load<Texture2D>(@"Images\iceball");
            bigLaser = Game.Content.Load<Texture2D>(@"Images\biglaser");
            gasCloud = Game.Content.Load<Texture2D>(@"Images\gascloud");
            energy = Game.Content.Load<Texture2D>(@"Images\energy");
            gasMine = Game.Content.Load<Texture2D>(@"Images\gasmine");
            darkRunner = Game.Content.Load<Texture2D>(@"Images\darkrunner");
            darkBlock = Game.Content.Load<Texture2D>(@"Images\darkblock");
            darkTurret = Game.Content.Load<Texture2D>(@"Images\darkturret");
            darkShip = Game.Content.Load<Texture2D>(@"Images\darkship");
            darkAsteroid1 = Game.Content.Load<Texture2D>(@"Images\darkasteroid1");
            darkAsteroid2 = Game.Content.Load<Texture2D>(@"Images\darkasteroid2");
            darkAsteroid3 = Game.Content.Load<Texture2D>(@"Images\darkasteroid3");
            darkAsteroid4 = Game.Content.Load<Texture2D>(@"Images\darkasteroid4");
            fireBall = Game.Content.Load<Texture2D>(@"Images\fireball");
            darkDrone = Game.Content.Load<Texture2D>(@"Images\darkdrone");
            redBlock = Game.Content.Load<Texture2D>(@"Images\redblock");
            
            // Assigned through the property before its elements, so the getter used on the next
            // two lines finds a non-null array.
            EnemyBullet = new Texture2D[2];
            EnemyBullet[0] = Game.Content.Load<Texture2D>(@"Images\ballcyan");
            EnemyBullet[1] = Game.Content.Load<Texture2D>(@"Images\ballred");

            // Ring and SpiralBall are filled last; element order sets which texture callers get at
            // index 0 and index 1.
            Ring = new Texture2D[2];
            Ring[0] = Game.Content.Load<Texture2D>(@"Images\ring1");
            Ring[1] = Game.Content.Load<Texture2D>(@"Images\ring2");
            SpiralBall = new Texture2D[2];
            SpiralBall[0] = Game.Content.Load<Texture2D>(@"Images\whiteball");
            SpiralBall[1] = Game.Content.Load<Texture2D>(@"Images\blackball");
        }
    }
}
