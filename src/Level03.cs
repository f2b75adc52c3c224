/*
 * Builds the level named "LEVEL 3". The constructor sets the background colour, the scrolling
 * scenery and the opening music. InitLevelEvents fills eventList with timed LevelEvent delegates,
 * and each one spawns a wave of enemies through EnemyGenerator. Update runs each frame and keeps
 * the music going: whenever Game.SoundHandler.cue stops, it swaps in a follow-up cue chosen by the
 * musicType field, which the events change. Near the end, an event at 245000 silences the music
 * and sets musicType to None. The boss made in the constructor is launched at 252000, boss music
 * and musicType Boss follow at 253000, and at 258000 every ship's invincibility is switched off
 * and it is allowed to move.
 */
#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion Using Statements

namespace StarField
{
  /// <summary>
  /// A Level subclass that holds its own boss and four scenery sprites; everything else, such as
  /// eventList, asteroidField and musicType, comes from the base class.
  /// </summary>
  public class Level03 : Level
  {
    #region Variables
    /// <summary>
    /// Created in the constructor but launched only by the event at 252000, so the boss exists for
    /// the whole level before it enters play.
    /// </summary>
    BossIceTron boss;

    /// <summary>
    /// The three galaxies start above the view at staggered heights (y = -500, -700, -900) and go
    /// into BackSceneryList with a slow speed of 0.5.
    /// </summary>
    Projectile galaxy01;
    Projectile galaxy02;
    Projectile galaxy03;
    /// <summary>
    /// The only front scenery item; it is centred on (960, 600) and tinted light blue.
    /// </summary>
    Projectile planet;
    #endregion Variables

    #region Constructor
    /// <summary>
    /// Sets up the look and the opening music; the enemy waves themselves are defined separately in
    /// InitLevelEvents.
    /// </summary>
    public Level03(StarFieldGame game, int numPlayers)
      : base(game,numPlayers)
    {
      // Built now so that the late "start boss" event only has to hand this instance to
      // EnemyGenerator.
      boss = new BossIceTron(Game);

      LevelName = "LEVEL 3";
      BackColor = new Color(25, 50, 75);

      // Every scenery Projectile gets direction -90, the same value the downward-moving enemies
      // below are given.
      galaxy01 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy04"), new Point(200, -500), -90);
      galaxy02 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy05"), new Point(1050, -700), -90);
      galaxy03 = new Projectile(Game, Game.Content.Load<Texture2D>("Images\\galaxy06"), new Point(660, -900), -90);

      Texture2D image = Game.Content.Load<Texture2D>("Images\\planet1");
      // Subtracting half the texture size puts the image's centre, not its top-left corner, at
      // (960, 600); for example, a 400-by-300 image is placed at (760, 450).
      planet = new Projectile(Game, image, new Point(960 - image.Width / 2, 600 - image.Height / 2), -90);
      planet.Tint = Color.LightBlue;

      double aspect = (double)Game.ScreenResolution.Width / Game.ScreenResolution.Height;
      aspect /= 1.6;
      aspect = 1 / aspect;
      aspect = 1;

      planet.Size = new Size((int)(planet.Size.Width * aspect), planet.Size.Height);


      // Only the planet goes into the front scenery list; the galaxies drift behind it.
      FrontSceneryList.Add(planet);
      // All three galaxies share the back list, while the planet is the only front-list item.
      BackSceneryList.Add(galaxy01);
      BackSceneryList.Add(galaxy02);
      BackSceneryList.Add(galaxy03);

      // The galaxies get speed 0.5; the planet keeps whatever default speed Projectile gives it.
      galaxy01.Speed = 0.5f;
      galaxy02.Speed = 0.5f;
      galaxy03.Speed = 0.5f;

      // Must be Normal before the first cue ends, because Update reads this field to pick
      // "level2-2" as the follow-up track.
      musicType = MusicType.Normal;

      // The cue is stored in the shared Game.SoundHandler.cue field, which Update polls each
      // frame; replacing this field is how every track change in this level works.
      Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-1");
      Game.SoundHandler.cue.Play();

    }
    #endregion Constructor

    #region Public Methods

    #region Update
    /// <summary>
    /// Runs once per frame; it chains the music, then hands off to the base Level update.
    /// </summary>
    public override void Update(GameTime gameTime)
    {
      // A cue stops playing both when it ends on its own and when it is stopped, so this branch
      // also fires after the warning event's Stop; that is why the warning sets musicType to None
      // first.
      if (!Game.SoundHandler.cue.IsPlaying)
      {
        // Normal chains "level2-1" into "level2-2". When "level2-2" itself ends, it is replaced by
        // a fresh "level2-2", so the track repeats for as long as musicType stays Normal.
        if (musicType == MusicType.Normal)
        {
          Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("level2-2");
          Game.SoundHandler.cue.Play();
        }
        else if (musicType == MusicType.Boss)
        {
          // Boss mode repeats "boss1-2" after the "boss1-1" cue that the 253000 event starts. If
          // musicType is None, neither branch matches and the music stays silent.
          Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-2");
          Game.SoundHandler.cue.Play();
        }
      }



      base.Update(gameTime);
    }
    #endregion Update

    #region InitLevelEvents
    /// <summary>
    /// Schedules every wave of the level as a LevelEvent: a parameterless delegate plus a time
    /// value. Events are not added in time order; for example, the 87000–112000 block waves are
    /// added before the 67000 drone waves.
    /// </summary>
    public override void InitLevelEvents()
    {

      // The base events are set up first, then the asteroid field and this level's own waves are
      // added.
      base.InitLevelEvents();

      // start the asteroid field
      asteroidField.Start(1, 55, AsteroidType.Ice);


      // 0 ice drones
      eventList.Add(new LevelEvent(delegate()
      {
        // Two groups of three drones, 100 apart, at x 460–660 and 1260–1460, all entering from y =
        // -50.
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(460, -50), Game.contentHandler.DroneIce, DroneType.Ice));
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(560, -50), Game.contentHandler.DroneIce, DroneType.Ice));
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(660, -50), Game.contentHandler.DroneIce, DroneType.Ice));
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(1260, -50), Game.contentHandler.DroneIce, DroneType.Ice));
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(1360, -50), Game.contentHandler.DroneIce, DroneType.Ice));
        EnemyGenerator.LaunchEnemy(new Drone(Game, new Point(1460, -50), Game.contentHandler.DroneIce, DroneType.Ice));
      }, 2000));


      // 1 - a few ice robots
      eventList.Add(new LevelEvent(delegate()
      {
        RobotIce robot1 = new RobotIce(Game, new Point(860, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(1060, -50), -90);

        // The two robots go through LaunchEnemySequence with a spacing value of 500, not launched
        // together.
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot1, robot2 }, 500);

      }, 3000));

      // 7 - blocks hang at top
      eventList.Add(new LevelEvent(delegate()
      {
        // The array has 26 slots, but only indices divisible by 3 are filled and launched: i = 0,
        // 3, …, 24, giving nine blocks at x = 0, 225, …, 1800. The other slots stay null and are
        // never read.
        Block[] queue = new Block[26];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i % 3 == 0)
          {
            queue[i] = new Block(Game, new Point(i * 75, -50));
            EnemyGenerator.LaunchEnemy(queue[i]);
          }
        }

      }, 7000));


      // 8
      eventList.Add(new LevelEvent(delegate()
      {
        // Twelve rounders all start at (585, 1200) heading 90, with IceRounders at indices 1 and
        // 10. They are launched with spacing 150, so they trail one another up the same line.
        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(585, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(585, 1200));
              break;
          }

          // A speed of 5 is set on each rounder, which is faster than the 2.5–3 used by most waves
          // in this level.
          queue[i].Speed = 5;
          queue[i].Direction = 90;

          // The copy is needed because a C# for-loop variable is shared across iterations. If the
          // behaviour delegate used queue[i], it would read i after the loop had ended (i = 12)
          // and index past the array.
          Rounder currentRounder = queue[i];
          // The behaviour delegate is added with the value 2000, and it turns this rounder to
          // direction 45; the mirror wave at 12000 turns to 135 instead.
          queue[i].Behavior.AddBehavior(delegate()
          {
            currentRounder.Direction = 45;
          }, 2000);

        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 10000));

      // 9
      eventList.Add(new LevelEvent(delegate()
      {

        // Mirrors the wave at 10000 from x = 1260, with the later turn going to 135 rather than
        // 45.
        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(1260, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(1260, 1200));
              break;
          }
          queue[i].Speed = 5;
          queue[i].Direction = 90;

          Rounder currentRounder = queue[i];
          queue[i].Behavior.AddBehavior(delegate()
          {
            currentRounder.Direction = 135;
          }, 2000);

        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 12000));


      // 11 - ice robot, drones and final icerobot
      eventList.Add(new LevelEvent(delegate()
      {
        // Five drones form a small wedge with the RobotIce at its base: a column at x = 400 (y =
        // -220, -165, -110), side drones at 350 and 450 on the y = -110 row, and the robot at
        // (396, -55).
        Drone drone1 = new Drone(Game, new Point(400, -220), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(400, -165), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(350, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(400, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone5 = new Drone(Game, new Point(450, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        RobotIce robot1 = new RobotIce(Game, new Point(396, -55), -90);

        // Chained assignment gives all five drones speed 2.5, so the formation keeps its shape as
        // it moves.
        drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed = 2.5f;
        // This must come after the line above; copying drone1.Speed any earlier would give the
        // robot drone1's default speed and break the formation.
        robot1.Speed = drone1.Speed;

        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);
        EnemyGenerator.LaunchEnemy(drone5);
        EnemyGenerator.LaunchEnemy(robot1);

      }, 16000));


      // 12 - ice robot, drones and final icerobot
      eventList.Add(new LevelEvent(delegate()
      {
        // The same formation as the 16000 event, shifted 1120 to the right.
        Drone drone1 = new Drone(Game, new Point(1520, -220), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(1520, -165), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(1470, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(1520, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone5 = new Drone(Game, new Point(1570, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed = 2.5f;
        RobotIce robot1 = new RobotIce(Game, new Point(1516, -55), -90);
        // As in the first formation, the robot's speed is copied only after the drones' speeds are
        // set.
        robot1.Speed = drone1.Speed;

        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);
        EnemyGenerator.LaunchEnemy(drone5);
        EnemyGenerator.LaunchEnemy(robot1);

      }, 18000));

      // 13 - ice robot, drones and final icerobot
      eventList.Add(new LevelEvent(delegate()
      {
        // The same formation again, shifted 1520 from the first; its x range (1870–1970) starts at
        // and extends past 1920, the largest x used by the other waves.
        Drone drone1 = new Drone(Game, new Point(1920, -220), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(1920, -165), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(1870, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(1920, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone5 = new Drone(Game, new Point(1970, -110), Game.contentHandler.DroneIce, DroneType.Ice);
        drone1.Speed = drone2.Speed = drone3.Speed = drone4.Speed = drone5.Speed = 2.5f;
        RobotIce robot1 = new RobotIce(Game, new Point(1916, -55), -90);
        robot1.Speed = drone1.Speed;

        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);
        EnemyGenerator.LaunchEnemy(drone5);
        EnemyGenerator.LaunchEnemy(robot1);

      }, 20000));


      // event 14
      eventList.Add(new LevelEvent(delegate()
      {
        // icerunner on top
        IceRunner runner = new IceRunner(Game, new Point(1260, -250));
        EnemyGenerator.LaunchEnemy(runner);

      }, 24000));

      // 15
      eventList.Add(new LevelEvent(delegate()
      {
        // ice runner under field
        IceRunner runner = new IceRunner(Game, new Point(660, -250));
        EnemyGenerator.LaunchEnemy(runner);

      }, 30000));


      // 16 shuriken top
      eventList.Add(new LevelEvent(delegate()
      {
        // spread them out

        for (int i = 0; i < 26; i++)
        {
          // Places 23 of 26 lanes, 75 apart (x = 0 to 1875), and leaves out lanes 12–14 (x =
          // 900–1050) as a gap. The lanes on each side of the gap, 11 (x = 825) and 15 (x = 1125),
          // are BlockTurrets, and the rest are plain Blocks.
          if (i != 12 && i != 13 && i != 14)
          {
            Block block = null;

            switch (i)
            {
              case 11:
              case 15:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }


            EnemyGenerator.LaunchEnemy(block);
          }
        }

      }, 40000));

      // 17 - shuriken mid
      eventList.Add(new LevelEvent(delegate()
      {
        for (int i = 0; i < 26; i++)
        {
          // Same wall layout, with the gap at lanes 5–7 (x = 375–525) and turrets at lanes 4 and 8
          // (x = 300 and 600).
          if (i != 5 && i != 6 && i != 7)
          {
            Block block = null;

            switch (i)
            {
              case 4:
              case 8:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }


            EnemyGenerator.LaunchEnemy(block);
          }
        }
      }, 43000));

      // 18 - shuriken bottom
      eventList.Add(new LevelEvent(delegate()
      {
        for (int i = 0; i < 26; i++)
        {
          // Same wall again, with the gap at lanes 18–20 (x = 1350–1500) and turrets at lanes 17
          // and 21 (x = 1275 and 1575).
          if (i != 18 && i != 19 && i != 20)
          {
            Block block = null;

            switch (i)
            {
              case 17:
              case 21:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }


            EnemyGenerator.LaunchEnemy(block);
          }
        }

      }, 46000));


      // 19 - huge block thing
      eventList.Add(new LevelEvent(delegate()
      {

        // Fifteen drones spread from x = 400 to 1450, in steps of 75.
        for (int i = 0; i < 15; i++)
        {
          int tempY = 0;

          int tempX = i * 75;

          // The y value repeats every four indices as a zigzag. Indices divisible by 4 go to -50,
          // odd indices go to -125, and the rest (2, 6, 10, 14) fall through to the third test,
          // because (i - 2) is divisible by 4, and go to -200. So i = 0..4 gives -50, -125, -200,
          // -125, -50.
          if (i % 4 == 0)
            tempY = -50;
          else if (i > 0 && (i - 1) % 2 == 0)
            tempY = -125;
          else if (i > 1 && (i - 2) % 4 == 0)
            tempY = -200;

          // The branches cover every i from 0 to 14, so the default tempY of 0 is never used.
          Drone drone = new Drone(Game, new Point(400 + tempX, tempY), Game.contentHandler.DroneIce, DroneType.Ice);
          EnemyGenerator.LaunchEnemy(drone);

        }


      }, 51000));

      // two ice robots
      eventList.Add(new LevelEvent(delegate()
      {
        // Two robots at x = 885 and 1035, both with speed 2 instead of their default.
        RobotIce robot1 = new RobotIce(Game, new Point(885, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(1035, -50), -90);
        robot1.Speed = 2f;
        robot2.Speed = 2f;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);

      }, 54000));

      // main spirals
      eventList.Add(new LevelEvent(delegate()
      {
        // Two lines of 16 rounders enter from the left at y = 200 and y = 260, both with direction
        // 0, speed 3, and spiral size and spiral speed 6.
        Rounder[] queue = new Rounder[16];
        Rounder[] queue2 = new Rounder[queue.Length];

        for (int i = 0; i < queue.Length; i++)
        {
          // Ice slots alternate between the lines: the first line has IceRounders at indices 0, 4,
          // 8, 12 and the second at indices 2, 6, 10, 14. Every other index, across the two lines,
          // therefore carries one IceRounder.
          if (i % 4 == 0)
          {
            queue[i] = new IceRounder(Game, new Point(-50, 200));
            queue2[i] = new Rounder(Game, new Point(-50, 260));
          }
          else if (i % 4 == 2)
          {
            queue[i] = new Rounder(Game, new Point(-50, 200));
            queue2[i] = new IceRounder(Game, new Point(-50, 260));
          }
          else
          {
            queue[i] = new Rounder(Game, new Point(-50, 200));
            queue2[i] = new Rounder(Game, new Point(-50, 260));
          }
          // Only the lower line has SpiralReverse set, so its spiral turns the opposite way to the
          // upper line's.
          queue2[i].SpiralReverse = true;


          queue[i].Speed = 3;
          queue2[i].Speed = 3;

          queue[i].Direction = 0;
          queue2[i].Direction = 0;

          queue[i].SpiralSize = 6;
          queue2[i].SpiralSize = 6;

          queue[i].SpiralSpeed = 6;
          queue2[i].SpiralSpeed = 6;
        }

        // Both lines use spacing 700 and are started one after the other within the same event.
        EnemyGenerator.LaunchEnemySequence(queue, 700);
        EnemyGenerator.LaunchEnemySequence(queue2, 700);

      }, 57000));


     // 27 - big blocks
      for (int i = 0; i < 6; i++)
      {
        // The delegate does not use i; only the time value does. The six events fall at 87000,
        // 92000, 97000, 102000, 107000 and 112000 (87000 + 5000 × 5).
        eventList.Add(new LevelEvent(delegate()
        {
          // A pair of turret blocks near each side edge (x = 200 and 1720), both slowed to 2.5.
          BlockTurret block1 = new BlockTurret(Game, new Point(200, -100));
          BlockTurret block2 = new BlockTurret(Game, new Point(1720, -100));


          block1.Speed = 2.5f;
          block2.Speed = 2.5f;


          EnemyGenerator.LaunchEnemy(block1);
          EnemyGenerator.LaunchEnemy(block2);

        }, 87000 + (5000 * i)));
      }


      // drones on side
      eventList.Add(new LevelEvent(delegate()
      {

        // baseX is 460, so the four drones are at x = 460, 510, 560, 610. The later side groups
        // use 710–860 and 1410–1560.
        const int baseX = 200 + 260;
        const int baseY = -50;


        Drone drone1 = new Drone(Game, new Point(baseX, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(baseX + 50, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(baseX + 100, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(baseX + 150, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        // Each drone is given direction -90 explicitly, and speed 3 is set on the next lines.
        drone1.Direction = -90;
        drone2.Direction = -90;
        drone3.Direction = -90;
        drone4.Direction = -90;


        drone1.Speed = 3;
        drone2.Speed = 3;
        drone3.Speed = 3;
        drone4.Speed = 3;


        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);


      }, 67000));

      // drones on side
      eventList.Add(new LevelEvent(delegate()
      {

        const int baseX = 200 + 510;
        const int baseY = -50;

        Drone drone1 = new Drone(Game, new Point(baseX, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(baseX + 50, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(baseX + 100, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(baseX + 150, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        drone1.Direction = -90;
        drone2.Direction = -90;
        drone3.Direction = -90;
        drone4.Direction = -90;


        drone1.Speed = 3;
        drone2.Speed = 3;
        drone3.Speed = 3;
        drone4.Speed = 3;

        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);


      }, 69000));

      // drones on side
      eventList.Add(new LevelEvent(delegate()
      {

        // baseX is 1410, placing this group at x = 1410–1560, the mirror side of the first group.
        const int baseX = 200 + 1210;
        const int baseY = -50;


        Drone drone1 = new Drone(Game, new Point(baseX, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(baseX + 50, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone3 = new Drone(Game, new Point(baseX + 100, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone4 = new Drone(Game, new Point(baseX + 150, baseY), Game.contentHandler.DroneIce, DroneType.Ice);
        drone1.Direction = -90;
        drone2.Direction = -90;
        drone3.Direction = -90;
        drone4.Direction = -90;


        drone1.Speed = 3;
        drone2.Speed = 3;
        drone3.Speed = 3;
        drone4.Speed = 3;

        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);
        EnemyGenerator.LaunchEnemy(drone3);
        EnemyGenerator.LaunchEnemy(drone4);


      }, 71000));


      // robot and icerunner
      eventList.Add(new LevelEvent(delegate()
      {
        // The runner is centred on x = 960 by subtracting half the IceRunner texture width, in the
        // same way as the planet in the constructor.
        IceRunner runner = new IceRunner(Game, new Point((960 - Game.contentHandler.IceRunner.Width / 2), -250));

        RobotIce robot1 = new RobotIce(Game, new Point(760, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(685, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(610, -50), -90);

        RobotIce robot4 = new RobotIce(Game, new Point(1080, -50), -90);
        RobotIce robot5 = new RobotIce(Game, new Point(1160, -50), -90);
        RobotIce robot6 = new RobotIce(Game, new Point(1235, -50), -90);

        // All six robots copy the runner's default speed so the group moves together. The runner
        // must therefore be created before this line.
        robot1.Speed = robot2.Speed = robot3.Speed = robot4.Speed = robot5.Speed = robot6.Speed = runner.Speed;

        EnemyGenerator.LaunchEnemy(runner);
        // Two sequences of three robots each, with spacing 200: one at x = 760, 685, 610 and one
        // at x = 1080, 1160, 1235.
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot1, robot2, robot3 }, 200);
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot4, robot5, robot6 }, 200);

      }, 75000));

      // drones at closer start
      eventList.Add(new LevelEvent(delegate()
      {
        Drone[] queue = new Drone[4];
        Drone[] queue2 = new Drone[4];

        for (int i = 0; i < queue.Length; i++)
        {
          // tempX runs from 1 to 4. The left queue goes to 960 - 50 × tempX (910, 860, 810, 760)
          // and the right queue to 960 + 50 × tempX (1010, 1060, 1110, 1160).
          int tempX = i + 1;

          queue[i] = new Drone(Game, new Point(960 + tempX * -50, -50), Game.contentHandler.DroneIce, DroneType.Ice);
          queue2[i] = new Drone(Game, new Point(960 + tempX * 50, -50), Game.contentHandler.DroneIce, DroneType.Ice);

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;

          queue[i].Direction = -90;
          queue2[i].Direction = -90;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 300);
        EnemyGenerator.LaunchEnemySequence(queue2, 300);

      }, 85000));


      // drones at further start
      eventList.Add(new LevelEvent(delegate()
      {
        Drone[] queue = new Drone[4];
        Drone[] queue2 = new Drone[4];

        for (int i = 0; i < queue.Length; i++)
        {
          // The same pattern from farther out: the left queue at 510, 460, 410, 360 and the right
          // queue at 1410, 1460, 1510, 1560.
          int tempX = i + 1;

          queue[i] = new Drone(Game, new Point(560 + tempX * -50, -50), Game.contentHandler.DroneIce, DroneType.Ice);
          queue2[i] = new Drone(Game, new Point(1360 + tempX * 50, -50), Game.contentHandler.DroneIce, DroneType.Ice);

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;

          queue[i].Direction = -90;
          queue2[i].Direction = -90;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 300);
        EnemyGenerator.LaunchEnemySequence(queue2, 300);

      }, 88000));

      // spiraling attackers
      eventList.Add(new LevelEvent(delegate()
      {

        // Nine weaving rounders from (960, -50); only the middle one, index 4, is an IceRounder.
        Rounder[] queue = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(960, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(960, -50));
          }
          // Weave is set on every rounder in the queue, at speed 2.5, and they are launched with
          // spacing 350.
          queue[i].Weave = true;
          queue[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);


      }, 91000));

      // start sideways attackers
      eventList.Add(new LevelEvent(delegate()
      {

        // Two queues of nine weaving rounders, at x = 560 and x = 1360, each with an IceRounder at
        // index 4.
        Rounder[] queue = new Rounder[9];
        Rounder[] queue2 = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(560, -50));
            queue2[i] = new Rounder(Game, new Point(1360, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(560, -50));
            queue2[i] = new IceRounder(Game, new Point(1360, -50));
          }
          queue[i].Weave = true;
          queue2[i].Weave = true;

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);
        EnemyGenerator.LaunchEnemySequence(queue2, 350);


      }, 95000));

      // middle attackers
      eventList.Add(new LevelEvent(delegate()
      {

        // Repeats the 91000 middle wave. From here the middle and two-side waves alternate every
        // 4000, up to 119000.
        Rounder[] queue = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(960, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(960, -50));
          }
          queue[i].Weave = true;
          queue[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);


      }, 99000));

      // rounder attackers, two sides
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[9];
        Rounder[] queue2 = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(560, -50));
            queue2[i] = new Rounder(Game, new Point(1360, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(560, -50));
            queue2[i] = new IceRounder(Game, new Point(1360, -50));
          }
          queue[i].Weave = true;
          queue2[i].Weave = true;

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);
        EnemyGenerator.LaunchEnemySequence(queue2, 350);


      }, 103000));

      // middle attackers
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(960, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(960, -50));
          }
          queue[i].Weave = true;
          queue[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);


      }, 107000));

      // rounder attackers, two sides
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[9];
        Rounder[] queue2 = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(560, -50));
            queue2[i] = new Rounder(Game, new Point(1360, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(560, -50));
            queue2[i] = new IceRounder(Game, new Point(1360, -50));
          }
          queue[i].Weave = true;
          queue2[i].Weave = true;

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);
        EnemyGenerator.LaunchEnemySequence(queue2, 350);


      }, 111000));

      // middle attackers
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(960, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(960, -50));
          }
          queue[i].Weave = true;
          queue[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);


      }, 115000));

      // rounder attackers, two sides
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[9];
        Rounder[] queue2 = new Rounder[9];

        for (int i = 0; i < queue.Length; i++)
        {
          if (i != 4)
          {
            queue[i] = new Rounder(Game, new Point(560, -50));
            queue2[i] = new Rounder(Game, new Point(1360, -50));
          }
          else
          {
            queue[i] = new IceRounder(Game, new Point(560, -50));
            queue2[i] = new IceRounder(Game, new Point(1360, -50));
          }
          queue[i].Weave = true;
          queue2[i].Weave = true;

          queue[i].Speed = 2.5f;
          queue2[i].Speed = 2.5f;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 350);
        EnemyGenerator.LaunchEnemySequence(queue2, 350);


      }, 119000));

      // obstacle - robots hitting from left
      eventList.Add(new LevelEvent(delegate()
      {

        // Seven Rounders surround a RobotIce at (510, -100): three along y = -150, two at its
        // sides on y = -100, and two below on y = -50.
        Rounder robot1 = new Rounder(Game, new Point(460, -150));
        Rounder robot2 = new Rounder(Game, new Point(510, -150));
        Rounder robot3 = new Rounder(Game, new Point(560, -150));
        Rounder robot4 = new Rounder(Game, new Point(410, -100));
        Rounder robot5 = new Rounder(Game, new Point(610, -100));
        Rounder robot6 = new Rounder(Game, new Point(460, -50));
        Rounder robot7 = new Rounder(Game, new Point(560, -50));
        RobotIce robot8 = new RobotIce(Game, new Point(510, -100), -90);

        // Chained assignment sets all eight enemies to speed 3 so the ring moves as one piece.
        robot1.Speed = robot2.Speed = robot3.Speed = robot4.Speed = robot5.Speed = robot6.Speed = robot7.Speed = robot8.Speed = 3;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(robot4);
        EnemyGenerator.LaunchEnemy(robot5);
        EnemyGenerator.LaunchEnemy(robot6);
        EnemyGenerator.LaunchEnemy(robot7);
        EnemyGenerator.LaunchEnemy(robot8);

      }, 124000));

      // obstacle - robots hitting from right
      eventList.Add(new LevelEvent(delegate()
      {

        // The same ring, centred on the RobotIce at (1460, -100).
        Rounder robot1 = new Rounder(Game, new Point(1410, -150));
        Rounder robot2 = new Rounder(Game, new Point(1460, -150));
        Rounder robot3 = new Rounder(Game, new Point(1510, -150));
        Rounder robot4 = new Rounder(Game, new Point(1360, -100));
        Rounder robot5 = new Rounder(Game, new Point(1560, -100));
        Rounder robot6 = new Rounder(Game, new Point(1410, -50));
        Rounder robot7 = new Rounder(Game, new Point(1510, -50));
        RobotIce robot8 = new RobotIce(Game, new Point(1460, -100), -90);

        robot1.Speed = robot2.Speed = robot3.Speed = robot4.Speed = robot5.Speed = robot6.Speed = robot7.Speed = robot8.Speed = 3;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(robot4);
        EnemyGenerator.LaunchEnemy(robot5);
        EnemyGenerator.LaunchEnemy(robot6);
        EnemyGenerator.LaunchEnemy(robot7);
        EnemyGenerator.LaunchEnemy(robot8);

      }, 126000));


      // obstacle - robots hitting from the middle
      eventList.Add(new LevelEvent(delegate()
      {

        // The same ring, centred on the RobotIce at (910, -100).
        Rounder robot1 = new Rounder(Game, new Point(860, -150));
        Rounder robot2 = new Rounder(Game, new Point(910, -150));
        Rounder robot3 = new Rounder(Game, new Point(960, -150));
        Rounder robot4 = new Rounder(Game, new Point(810, -100));
        Rounder robot5 = new Rounder(Game, new Point(1010, -100));
        Rounder robot6 = new Rounder(Game, new Point(860, -50));
        Rounder robot7 = new Rounder(Game, new Point(960, -50));
        RobotIce robot8 = new RobotIce(Game, new Point(910, -100), -90);

        robot1.Speed = robot2.Speed = robot3.Speed = robot4.Speed = robot5.Speed = robot6.Speed = robot7.Speed = robot8.Speed = 3;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(robot4);
        EnemyGenerator.LaunchEnemy(robot5);
        EnemyGenerator.LaunchEnemy(robot6);
        EnemyGenerator.LaunchEnemy(robot7);
        EnemyGenerator.LaunchEnemy(robot8);

      }, 128000));


      // obstacle - ice robots from corners
      eventList.Add(new LevelEvent(delegate()
      {

        // Three IceRounders start off the top-left corner on a diagonal, at (-50, -150), (-100,
        // -100) and (-150, -50), all with direction 330.
        Rounder robot1 = new IceRounder(Game, new Point(-50, -150));
        Rounder robot2 = new IceRounder(Game, new Point(-100, -100));
        Rounder robot3 = new IceRounder(Game, new Point(-150, -50));

        robot1.Direction = 330;
        robot2.Direction = 330;
        robot3.Direction = 330;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);

      }, 133000));

      // obstacle - ice robots from corners
      eventList.Add(new LevelEvent(delegate()
      {

        // Top-right version: it starts at x = 1920 and beyond, with direction 210.
        Rounder robot1 = new IceRounder(Game, new Point(1920, -150));
        Rounder robot2 = new IceRounder(Game, new Point(1970, -100));
        Rounder robot3 = new IceRounder(Game, new Point(2020, -50));

        robot1.Direction = 210;
        robot2.Direction = 210;
        robot3.Direction = 210;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);

      }, 135000));


      // obstacle - ice robots from corners
      eventList.Add(new LevelEvent(delegate()
      {

        // Bottom-left version: it starts at y = 1100–1200, with direction 30.
        Rounder robot1 = new IceRounder(Game, new Point(-50, 1200));
        Rounder robot2 = new IceRounder(Game, new Point(-100, 1150));
        Rounder robot3 = new IceRounder(Game, new Point(-150, 1100));

        robot1.Direction = 30;
        robot2.Direction = 30;
        robot3.Direction = 30;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);

      }, 137000));

      // obstacle - ice robots from corners
      eventList.Add(new LevelEvent(delegate()
      {

        // Bottom-right version, with direction 150.
        Rounder robot1 = new IceRounder(Game, new Point(1920, 1200));
        Rounder robot2 = new IceRounder(Game, new Point(1970, 1150));
        Rounder robot3 = new IceRounder(Game, new Point(2020, 1100));

        robot1.Direction = 150;
        robot2.Direction = 150;
        robot3.Direction = 150;

        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);

      }, 139000));


      // obstacle - ice and normal Rounders
      eventList.Add(new LevelEvent(delegate()
      {
        // nw
        Rounder robot1 = new Rounder(Game, new Point(-50, -150));
        Rounder robot2 = new IceRounder(Game, new Point(-100, -100));
        Rounder robot3 = new Rounder(Game, new Point(-150, -50));
        robot1.Direction = 330;
        robot2.Direction = 330;
        robot3.Direction = 330;

        // ne
        Rounder robot4 = new Rounder(Game, new Point(1920, -150));
        Rounder robot5 = new IceRounder(Game, new Point(1970, -100));
        Rounder robot6 = new Rounder(Game, new Point(2020, -50));
        robot4.Direction = 210;
        robot5.Direction = 210;
        robot6.Direction = 210;

        // sw
        Rounder robot7 = new Rounder(Game, new Point(-50, 1200));
        Rounder robot8 = new IceRounder(Game, new Point(-100, 1150));
        Rounder robot9 = new Rounder(Game, new Point(-150, 1100));
        robot7.Direction = 30;
        robot8.Direction = 30;
        robot9.Direction = 30;

        //se
        Rounder robot10 = new Rounder(Game, new Point(1920, 1200));
        Rounder robot11 = new IceRounder(Game, new Point(1970, 1150));
        Rounder robot12 = new Rounder(Game, new Point(2020, 1100));
        robot10.Direction = 150;
        robot11.Direction = 150;
        robot12.Direction = 150;


        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(robot4);
        EnemyGenerator.LaunchEnemy(robot5);
        EnemyGenerator.LaunchEnemy(robot6);
        EnemyGenerator.LaunchEnemy(robot7);
        EnemyGenerator.LaunchEnemy(robot8);
        EnemyGenerator.LaunchEnemy(robot9);
        EnemyGenerator.LaunchEnemy(robot10);
        EnemyGenerator.LaunchEnemy(robot11);
        EnemyGenerator.LaunchEnemy(robot12);

      }, 142000));

      // shooter obstacle - ice and normal Rounders
      eventList.Add(new LevelEvent(delegate()
      {
        // nw
        Rounder robot1 = new Rounder(Game, new Point(-50, -150));
        Rounder robot2 = new IceRounder(Game, new Point(-100, -100));
        Rounder robot3 = new Rounder(Game, new Point(-150, -50));
        robot1.Direction = 330;
        robot2.Direction = 330;
        robot3.Direction = 330;

        // ne
        Rounder robot4 = new Rounder(Game, new Point(1920, -150));
        Rounder robot5 = new IceRounder(Game, new Point(1970, -100));
        Rounder robot6 = new Rounder(Game, new Point(2020, -50));
        robot4.Direction = 210;
        robot5.Direction = 210;
        robot6.Direction = 210;

        // sw
        Rounder robot7 = new Rounder(Game, new Point(-50, 1200));
        Rounder robot8 = new IceRounder(Game, new Point(-100, 1150));
        Rounder robot9 = new Rounder(Game, new Point(-150, 1100));
        robot7.Direction = 30;
        robot8.Direction = 30;
        robot9.Direction = 30;

        //se
        Rounder robot10 = new Rounder(Game, new Point(1920, 1200));
        Rounder robot11 = new IceRounder(Game, new Point(1970, 1150));
        Rounder robot12 = new Rounder(Game, new Point(2020, 1100));
        robot10.Direction = 150;
        robot11.Direction = 150;
        robot12.Direction = 150;


        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(robot4);
        EnemyGenerator.LaunchEnemy(robot5);
        EnemyGenerator.LaunchEnemy(robot6);
        EnemyGenerator.LaunchEnemy(robot7);
        EnemyGenerator.LaunchEnemy(robot8);
        EnemyGenerator.LaunchEnemy(robot9);
        EnemyGenerator.LaunchEnemy(robot10);
        EnemyGenerator.LaunchEnemy(robot11);
        EnemyGenerator.LaunchEnemy(robot12);

      }, 148000));

      // 29 - a icerunner and blocks
      eventList.Add(new LevelEvent(delegate()
      {

        // The runner is created before the wall so each block can copy the runner's default speed,
        // and the wall and runner move together.
        IceRunner runner = new IceRunner(Game, new Point(890, -250));

        for (int i = 0; i < 26; i++)
        {
          // The wall has its gap at lanes 12–14 and turrets at lanes 11 and 15, the same layout as
          // the 40000 event.
          if (i != 12 && i != 13 && i != 14)
          {
            Block block = null;

            switch (i)
            {
              case 11:
              case 15:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }


            block.Speed = runner.Speed;
            EnemyGenerator.LaunchEnemy(block);

          }
        }

        // The runner is launched after all 23 blocks. It starts at (890, -250), just left of the
        // gap's x range (900–1050).
        EnemyGenerator.LaunchEnemy(runner);

      }, 154000));

      // 30 - attackers near blocks
      eventList.Add(new LevelEvent(delegate()
      {

        // Three robots in a row at x = 885, 960, 1035, with drones at x = 810 and 1110 on the y =
        // -100 row; all keep their default speeds.
        RobotIce robot1 = new RobotIce(Game, new Point(885, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(960, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(1035, -50), -90);
        Drone drone1 = new Drone(Game, new Point(810, -100), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(1110, -100), Game.contentHandler.DroneIce, DroneType.Ice);


        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);

      }, 166000));

      // 31 - shuriken mid with icerunner
      eventList.Add(new LevelEvent(delegate()
      {
        // The runner starts at x = 435 above a wall whose gap is lanes 6–8 (x = 450–600), with
        // turrets at lanes 5 and 9.
        IceRunner runner = new IceRunner(Game, new Point(435, -250));

        for (int i = 0; i < 26; i++)
        {
          if (i != 6 && i != 7 && i != 8)
          {
            Block block = null;

            switch (i)
            {
              case 5:
              case 9:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }


            // The blocks again take the runner's speed, as in the 154000 event.
            block.Speed = runner.Speed;
            EnemyGenerator.LaunchEnemy(block);
          }
        }
        EnemyGenerator.LaunchEnemy(runner);
      }, 171000));


      // 32 - attackers near blocks
      eventList.Add(new LevelEvent(delegate()
      {

        RobotIce robot1 = new RobotIce(Game, new Point(885, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(960, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(1035, -50), -90);
        Drone drone1 = new Drone(Game, new Point(810, -100), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(1110, -100), Game.contentHandler.DroneIce, DroneType.Ice);


        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);

      }, 183000));

      // parting blocks with trap
      eventList.Add(new LevelEvent(delegate()
      {

        // The runner starts at x = 1410 above the gap at lanes 19–21 (x = 1425–1575), with turrets
        // at lanes 18 and 22.
        IceRunner runner = new IceRunner(Game, new Point(1410, -250));
        for (int i = 0; i < 26; i++)
        {
          if (i != 19 && i != 20 && i != 21)
          {
            Block block = null;
            switch (i)
            {
              case 18:
              case 22:
                block = new BlockTurret(Game, new Point(i * 75, -100));
                break;
              default:
                block = new Block(Game, new Point(i * 75, -100));
                break;
            }

            block.Speed = runner.Speed;
            EnemyGenerator.LaunchEnemy(block);
          }
        }
        EnemyGenerator.LaunchEnemy(runner);

      }, 188000));

      // 33 - attackers near blocks again
      eventList.Add(new LevelEvent(delegate()
      {

        RobotIce robot1 = new RobotIce(Game, new Point(885, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(960, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(1035, -50), -90);
        Drone drone1 = new Drone(Game, new Point(810, -100), Game.contentHandler.DroneIce, DroneType.Ice);
        Drone drone2 = new Drone(Game, new Point(1110, -100), Game.contentHandler.DroneIce, DroneType.Ice);


        EnemyGenerator.LaunchEnemy(robot1);
        EnemyGenerator.LaunchEnemy(robot2);
        EnemyGenerator.LaunchEnemy(robot3);
        EnemyGenerator.LaunchEnemy(drone1);
        EnemyGenerator.LaunchEnemy(drone2);

      }, 200000));



      // 26 - constant blocks 1
      for (int x = 0; x < 60; x++)
      {
        // Sixty events, 495 apart. The delegate does not use x, only the time value does, so the
        // last event falls at 205000 + 59 × 495 = 234205, the same time as the second "constant
        // blocks 2" event.
        eventList.Add(new LevelEvent(delegate()
        {
          for (int i = 0; i < 26; i++)
          {
            // The loop visits all 26 lanes, but only lanes 5, 9, 18 and 22 (x = 375, 675, 1350,
            // 1650) get a block at speed 2.5, forming two rows of posts.
            switch (i)
            {
              case 5:
              case 9:
              case 18:
              case 22:
                Block block1 = new Block(Game, new Point(i * 75, -100));

                block1.Speed = 2.5f;
                EnemyGenerator.LaunchEnemy(block1);
                break;
            }
          }

        }, 205000 + (x * 495)));
      }


      // 28 - constant blocks 2
      eventList.Add(new LevelEvent(delegate()
      {
        for (int i = 0; i < 26; i++)
        {
          // Traced lane by lane: this branch places lanes 9–18, because the bounds i > 7 and i <
          // 22 and the exclusions remove 8, 19, 20 and 21. The else-if branch places lanes 0–5 and
          // 22–25. Lanes 6–8 and 19–21 stay open, and these are the gaps between the posts at
          // lanes 5/9 and 18/22.
          if (i > 7 && i != 6 && i != 7 && i != 8 && i != 19 && i != 20 && i != 21 && i < 22)
          {
            Block block1 = new Block(Game, new Point(i * 75, -100));

            block1.Speed = 2.5f;
            EnemyGenerator.LaunchEnemy(block1);
          }
          else if (i <= 5 || i >= 22)
          {
            Block block1 = new Block(Game, new Point(i * 75, -100));

            block1.Speed = 2.5f;
            EnemyGenerator.LaunchEnemy(block1);
          }
        }

      }, 205000));


      // 28 - constant blocks 2
      eventList.Add(new LevelEvent(delegate()
      {
        // The closing wall at 234205 keeps only the first branch, lanes 9–18, so the outer lanes
        // are left open.
        for (int i = 0; i < 26; i++)
        {
          if (i > 7 && i != 6 && i != 7 && i != 8 && i != 19 && i != 20 && i != 21 && i < 22)
          {
            Block block1 = new Block(Game, new Point(i * 75, -100));

            block1.Speed = 2.5f;
            EnemyGenerator.LaunchEnemy(block1);
          }
        }

      }, 234205));


      // R6 - big icerounder y2
      eventList.Add(new LevelEvent(delegate()
      {

        // The same twelve-rounder climb from (585, 1200) as the 10000 event, but with no behaviour
        // added, so they keep direction 90.
        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(585, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(585, 1200));
              break;
          }

          queue[i].Speed = 5;
          queue[i].Direction = 90;

        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 210000));


      // R7 - big icerounder x2
      eventList.Add(new LevelEvent(delegate()
      {

        // The partner climb from x = 1460, also with no later turn.
        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(1460, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(1460, 1200));
              break;
          }
          queue[i].Speed = 5;
          queue[i].Direction = 90;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 213000));


      // R6 - big icerounder y2
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(585, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(585, 1200));
              break;
          }

          queue[i].Speed = 5;
          queue[i].Direction = 90;

        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 218000));


      // R7 - big icerounder x2
      eventList.Add(new LevelEvent(delegate()
      {

        Rounder[] queue = new Rounder[12];

        for (int i = 0; i < queue.Length; i++)
        {
          switch (i)
          {
            case 1:
            case 10:
              queue[i] = new IceRounder(Game, new Point(1460, 1200));
              break;
            default:
              queue[i] = new Rounder(Game, new Point(1460, 1200));
              break;
          }
          queue[i].Speed = 5;
          queue[i].Direction = 90;
        }

        EnemyGenerator.LaunchEnemySequence(queue, 150);

      }, 220000));

      // small attackers
      eventList.Add(new LevelEvent(delegate()
      {
        // Two sequences of three robots, at x = 450, 525, 600 and at x = 1575, 1500, 1425, with
        // spacing 200.
        RobotIce robot1 = new RobotIce(Game, new Point(450, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(525, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(600, -50), -90);
        RobotIce robot4 = new RobotIce(Game, new Point(1575, -50), -90);
        RobotIce robot5 = new RobotIce(Game, new Point(1500, -50), -90);
        RobotIce robot6 = new RobotIce(Game, new Point(1425, -50), -90);

        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot1, robot2, robot3 }, 200);
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot4, robot5, robot6 }, 200);

      }, 225000));

      // small attackers again
      eventList.Add(new LevelEvent(delegate()
      {
        RobotIce robot1 = new RobotIce(Game, new Point(450, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(525, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(600, -50), -90);
        RobotIce robot4 = new RobotIce(Game, new Point(1575, -50), -90);
        RobotIce robot5 = new RobotIce(Game, new Point(1500, -50), -90);
        RobotIce robot6 = new RobotIce(Game, new Point(1425, -50), -90);

        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot1, robot2, robot3 }, 200);
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot4, robot5, robot6 }, 200);

      }, 228000));

      // small attackers again
      eventList.Add(new LevelEvent(delegate()
      {
        RobotIce robot1 = new RobotIce(Game, new Point(450, -50), -90);
        RobotIce robot2 = new RobotIce(Game, new Point(525, -50), -90);
        RobotIce robot3 = new RobotIce(Game, new Point(600, -50), -90);
        RobotIce robot4 = new RobotIce(Game, new Point(1575, -50), -90);
        RobotIce robot5 = new RobotIce(Game, new Point(1500, -50), -90);
        RobotIce robot6 = new RobotIce(Game, new Point(1425, -50), -90);

        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot1, robot2, robot3 }, 200);
        EnemyGenerator.LaunchEnemySequence(new Enemy[] { robot4, robot5, robot6 }, 200);

        // The asteroid field started at the top of this method is stopped here, together with the
        // last small-attacker wave.
        asteroidField.Stop();


      }, 231000));


      // screen warning - next is boss!
      eventList.Add(new LevelEvent(delegate()
      {
        // musicType is set to None before the cue is stopped. Otherwise the next Update would see
        // the stopped cue with musicType still Normal and start "level2-2" again.
        musicType = MusicType.None;
        Game.SoundHandler.cue.Stop(AudioStopOptions.Immediate);
        // Both warning flags are set together, before the boss arrives.
        warningActive = true;
        warningVisible = true;



        // Passes 10000 to DamageAllEnemies on the game as part of the pre-boss step.
        Game.DamageAllEnemies(10000);

        // The first ship is always sent to its StartingPosition. Ships 2–4 are reached only when
        // NumPlayers is above 1, 2 and 3 respectively, so ship fields for players not in the game
        // are never touched.
        Game.ship.MoveToSpot(Game.ship.StartingPosition);
        if(Game.NumPlayers > 1)
          Game.ship2.MoveToSpot(Game.ship2.StartingPosition);
        if(Game.NumPlayers > 2)
         Game.ship3.MoveToSpot(Game.ship3.StartingPosition);
        if(Game.NumPlayers > 3)
         Game.ship4.MoveToSpot(Game.ship4.StartingPosition);

      }, 245000));

      // sound - battle formation engaged
      eventList.Add(new LevelEvent(delegate()
      {
        // Played from the normal sound bank 1000 after the warning, and not assigned to
        // SoundHandler.cue, so it does not affect Update's music chaining.
        Game.SoundHandler.soundBank.PlayCue("battle_formation_engaged");
      }, 246000));

      // start boss
      eventList.Add(new LevelEvent(delegate()
      {
        // Launches the boss instance made in the constructor, 7000 after the warning.
        EnemyGenerator.LaunchEnemy(boss);
      }, 252000));

      // switch music
      eventList.Add(new LevelEvent(delegate()
      {
        // Setting musicType to Boss after starting "boss1-1" makes Update chain "boss1-2" each
        // time the current boss cue ends.
        Game.SoundHandler.cue = Game.SoundHandler.musicSoundBank.GetCue("boss1-1");
        Game.SoundHandler.cue.Play();
        musicType = MusicType.Boss;
      }, 253000));

      eventList.Add(new LevelEvent(delegate()
      {
        // Loops over Game.AllShips, not the numbered ship fields. At 258000 it calls
        // MakeInvincible(false) on each ship and sets CanMove to true, 13000 after the ships were
        // sent to their starting spots.
        foreach (Ship ship in Game.AllShips)
        {
          ship.MakeInvincible(false);
          ship.CanMove = true;
        }
      }, 258000));



    }

    #endregion InitLevelEvents

    #endregion Public Methods
  }
}
