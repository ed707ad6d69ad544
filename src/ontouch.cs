/*
 * Decides what happens when the player's fish touches something, in two Unity physics callbacks on
 * the fish. OnCollisionEnter2D handles deadly contacts: it first filters by object name, then
 * picks a death branch by tag or name. Each branch plays a sound, shows one of the prepared Die
 * objects, reparents pieces, tweens them with LeanTween and resets the enemy's Target or
 * TargetShark. The IsOnceCollide field and levelstart.isgameover make sure only one death plays.
 * OnTriggerEnter2D handles everything that doesn't kill: water splashes, enemy approach and leave
 * colliders, power-ups, food, worms and letters, and it does nothing once the game is over. Start
 * must run first to cache the CollectingString component that the pickups report to.
 */
using UnityEngine;
using System;

public class ontouch : MonoBehaviour
{
    /// <summary>
    /// The live player fish. Death branches hide it by moving it to a fixed offset position and
    /// show a Die object in its place; they never deactivate it.
    /// </summary>
    public GameObject Fish;
    /// <summary>
    /// Prepared death visuals, one per death kind, chosen by index: 0 electric, 1 hanged, 2 dog
    /// fish, 3 hit, 4 cut, 5 arrow, 6 shark. Several branches check activeSelf on their own entry,
    /// so that death plays only once.
    /// </summary>
    public GameObject[] Die;
    /// <summary>
    /// Blood prefabs that the death branches instantiate. Index 0 or 2 is used for traps depending
    /// on rotation, 1 for cut and shark deaths, and 2 for birds, hanging and arrows.
    /// </summary>
    public GameObject[] Blood;
    /// <summary>
    /// WaterUp and WaterDown are splash effects. OnTriggerEnter2D shows one of them when the fish
    /// crosses the "Ingame" trigger, and any non-ignored collision hides both.
    /// </summary>
    public GameObject WaterUp;
    public GameObject WaterDown;
    public GameObject Pause;
    /// <summary>
    /// Cached in Start from the scene object named "Ingame". All pickups call into it, so it must
    /// not be null before a trigger fires.
    /// </summary>
    CollectingString Collecting;
    /// <summary>
    /// Static flag set to 0 in Start and to 1 on the first collision that passes the name filter.
    /// It is public and static, so other scripts can read it without a reference to this component.
    /// </summary>
    public static int Gameover;
    public ParticleSystem Bubbles;
    static Action gt;
    /// <summary>
    /// Static and reset in Start; nothing else in this class changes it.
    /// </summary>
    static public int count = 0;
    /// <summary>
    /// Per-instance guard, true until the first death branch runs and never set back to true in
    /// this class. Every death branch checks it, so only one death animation plays even when later
    /// collisions match other branches.
    /// </summary>
    bool IsOnceCollide = true;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null when no object is named "Ingame", and the GetComponent call
        // then throws, so that object must exist when the scene starts.
        Collecting = GameObject.Find("Ingame").GetComponent<CollectingString>();
        count = 0;
        Gameover = 0;
        // The emission module is a struct wrapper over the particle system, so setting enabled
        // through the local copy still changes the live system. Pause then stops playback while it
        // stays enabled.
        var em = Bubbles.emission;
        em.enabled = true;
        Bubbles.Pause();
    }

    /// <summary>
    /// Runs for every physical collision of the fish. Nothing happens while ball.Isvisible or
    /// ball.IsShield is set. Otherwise, names containing ground, Background, Collider, Plant, Stone
    /// or Water are ignored, and anything else ends the run and falls through a series of
    /// independent checks. A single contact can match more than one check, but IsOnceCollide lets
    /// only the first matching death branch play its effects.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {


        #region Ground,Background ,Planet,Obstacle Collision Start
        // With invisibility or a shield active, the fish touches obstacles with no effect at all,
        // so these two flags fully bypass death.
        if (ball.Isvisible == false && !ball.IsShield)
        {
            // The substring filter is case-sensitive: an object named "Ground" is not matched by
            // "ground" and would end the game.
            if (!col.gameObject.name.Contains("ground") &&
                !col.gameObject.name.Contains("Background") && !col.gameObject.name.Contains("Collider")
                && !col.gameObject.name.Contains("Plant") && !col.gameObject.name.Contains("Stone") &&
                !col.gameObject.name.Contains("Water"))
            {
                // These three steps run on every collision that passes the filter, even one that
                // matches no death branch below and even after a death already played. Any unknown
                // obstacle therefore still disables SimpleInfo, sets Gameover and hides the pause
                // control.
                GameObject.Find("BallCollider").GetComponent<SimpleInfo>().enabled = false;
                Gameover = 1;
                Pause.SetActive(false);
                // For ship-related hits, the index comes from the parent's name after an
                // underscore. For example, a parent named "Ship_2" splits into ["Ship","2"], so
                // index is 2, and the paths become "Teer/Teer_2/Teer" and "ArrowStand_2". A parent
                // name with no underscore throws IndexOutOfRangeException, and a non-numeric part
                // throws FormatException.
                if (col.gameObject.name.Contains("BoatDie") || col.gameObject.name.Contains("Hanged") || col.gameObject.name.Contains("Flages") || col.gameObject.name.Contains("Character"))
                {
                    string parentName = col.transform.parent.name;
                    string[] parts = parentName.Split('_');
                    int index = int.Parse(parts[1]);
                    // Hides the arrow object and stops its animation, stops this ship's gun
                    // rotation and the matching arrow stand animation, all located by the same
                    // index. Each Find must succeed, or the chained call throws.
                    col.transform.root.Find("Teer/Teer_" + index.ToString() + "/Teer").gameObject.SetActive(false);
                    col.transform.root.Find("Teer/Teer_" + index.ToString() + "/Teer").GetComponent<Animation>().Stop("ArrowAnimation");
                    col.transform.parent.Find("Character/Gun").GetComponent<Animation>().Stop("GunRotation");
                    GameObject.Find("gameplay/ArrowStand/ArrowStand_"+index.ToString()).GetComponent<Animation>().Stop("ArrowSand");
                }
                // Both splash effects are hidden as soon as the fish hits something, so a splash
                // never keeps showing over a death.
                WaterUp.SetActive(false);
                WaterDown.SetActive(false);
                // Trap deaths are skipped once the game is already over, unlike the tag-based
                // branches below, which check only their own Die object.
                if (col.gameObject.name.Contains("Trap"))
                {
                    if (levelstart.isgameover == false)
                    {
                        if (IsOnceCollide)
                        {
                            SoundManager.Instance.PlantCatchSoundPlay();
                            IsOnceCollide = false;
                            levelstart.isgameover = true;
                            // Moves the live fish 100 units right and up in local space, out of
                            // view of the trap, instead of disabling it.
                            Fish.transform.localPosition = new Vector3(Fish.transform.localPosition.x + 100,
                            Fish.transform.localPosition.y + 100, 0);
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);

                            // The trap's Target component sits three parents above the collider.
                            // IsOnce is set before ResetMethod and ResetMotion so the enemy starts
                            // its reset path from the passed position.
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<Target>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<Target>().ResetMethod(followPos);
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<Target>().ResetMotion();

                            // The trap has a closed mouth (Trap_1) and an open one (Trap_3).
                            // FrontTrapCollider swaps to Trap_3, and here Trap_1 is stopped from
                            // steering, shown again with the blood and fish body, and Trap_3 is
                            // hidden at the end.
                            col.transform.parent.Find("Trap_1").gameObject.GetComponent<Steer2D.SteeringAgent>().enabled = false;
                            col.transform.parent.transform.parent.GetComponent<Animation>().Stop("TrapAnimation");

                            col.transform.parent.Find("Trap_1").gameObject.SetActive(true);
                            col.transform.parent.Find("Trap_1/blood").gameObject.SetActive(true);
                            col.transform.parent.Find("Trap_1/FishBody").gameObject.SetActive(true);

                            // When the catch came from the open mouth, the closed mouth copies its
                            // rotation so the swap shows no jump.
                            if (col.gameObject.name == "Trap_3")
                            {
                                col.transform.parent.Find("Trap_1").transform.rotation = col.transform.parent.Find("Trap_3").transform.rotation;
                            }

                            // Compares the quaternion's z component, not an angle in degrees. Its
                            // sign picks Blood[0] when it is zero or below and Blood[2] otherwise.
                            if (col.transform.parent.Find("Trap_1").transform.rotation.z <= 0)
                            {
                                GameObject bloodfab = Instantiate(Blood[0], Vector3.zero, Quaternion.identity);
                                // Parent first, then localPosition zero, which pins the blood at
                                // the fish body's pivot regardless of where it was instantiated.
                                bloodfab.transform.parent = col.transform.parent.Find("Trap_1/FishBody").gameObject.transform;
                                bloodfab.transform.localPosition = Vector3.zero;

                            }
                            else
                            {
                                GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                                bloodfab.transform.parent = col.transform.parent.Find("Trap_1/FishBody").gameObject.transform;
                                bloodfab.transform.localPosition = Vector3.zero;
                            }

                            col.transform.parent.Find("Trap_3").gameObject.SetActive(false);
                        }
                    }

                }

                // Tag branches use Contains, so any tag with "Electric" in it matches. The
                // Die[0].activeSelf check stops the branch from running again once its visual is
                // showing.
                if (col.gameObject.tag.Contains("Electric") && Die[0].activeSelf == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.ElectricdeadSoundPlay();
                        IsOnceCollide = false;
                        levelstart.isgameover = true;
                        // The death visual takes the fish's local position before the fish is
                        // moved away. This holds only if Die[0] and Fish share the same parent
                        // space.
                        Die[0].transform.localPosition = Fish.transform.localPosition;
                        Die[0].SetActive(true);
                        // The TargetShark component sits one level above "ElectricFish" but two
                        // levels above its body parts, so the branch chooses the parent depth by
                        // the exact collider name. Any other name shows the death but resets no
                        // enemy.
                        if (col.gameObject.name == "ElectricFish")
                        {
                            Die[0].transform.parent = col.transform;
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        }
                        else if (col.gameObject.name == "fish_body" || col.gameObject.name == "BackWing" || col.gameObject.name == "Light")
                        {
                            Die[0].transform.parent = col.transform.parent.transform;
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        }
                        Fish.transform.localPosition = new Vector3(100, 100, 0);
                    }


                }

                // Plain hit death. Gravity is turned on and the fish is reparented to the
                // obstacle's root, so it falls while staying with the scrolling scene. The eyeball
                // animation plays on the fish's first child.
                if (col.gameObject.tag.Contains("Back") && Die[3].activeSelf == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.HitObjectSoundPlay();
                        IsOnceCollide = false;
                        Die[3].SetActive(true);
                        levelstart.isgameover = true;
                        Fish.GetComponent<Rigidbody2D>().gravityScale = 1;
                        Fish.transform.parent = col.transform.root;
                        Fish.transform.GetChild(0).Find("Eyeball").GetComponent<Animation>().Play("EyeRotation");

                        // The second Contains is already covered by the first, since
                        // "Sharkfish_bodyOpen" contains "Sharkfish_body". Both resolve TargetShark
                        // three parents up.
                        if (col.gameObject.name.Contains("Sharkfish_body") || col.gameObject.name.Contains("Sharkfish_bodyOpen"))
                        {
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        }
                    }

                }

                if (col.gameObject.tag.Contains("DogFish") && Die[2].activeSelf == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.DogFishSoundPlay();
                        IsOnceCollide = false;
                        // Copies the fish position into Die[2] first, because the spline points
                        // below are built from Die[2]'s local y.
                        Die[2].transform.localPosition = Fish.transform.localPosition;
                        Die[2].SetActive(true);
                        // Each later point subtracts Die[2]'s local y, so in Die[2]'s parent
                        // space, at unit scale, the pieces end at fixed heights. For example,
                        // local y -2 gives a third point of -6.37 - (-2) = -4.37, which adds back
                        // to -6.37. The last point is repeated, which LeanTween's spline uses as
                        // the end control point.
                        Vector3[] splinePathBack =
                                          {  new Vector3(-0.4f,0,0),
                new Vector3(-0.42f,0.37f,0),
                new Vector3(-0.11f,-6.37f-Die[2].transform.localPosition.y,0),
                new Vector3(-0.02f,-6.15f-Die[2].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[2].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[2].transform.localPosition.y,0)

        };

                        Vector3[] splinePathFront =
                                            {  new Vector3(-0f,0,0),
                new Vector3(-0.42f,0.37f,0),
                new Vector3(1.09f,-6.18f-Die[2].transform.localPosition.y,0),
                new Vector3(1.15f,-5.96f-Die[2].transform.localPosition.y,0),
                new Vector3(1.18f,-6.15f-Die[2].transform.localPosition.y,0),
                 new Vector3(1.18f,-6.15f-Die[2].transform.localPosition.y,0)

        };

                        // The back half and the front half each follow their own spline over 1.3
                        // seconds after 0.1 seconds, turning along the path. Only the front
                        // tween's completion marks the game over and reparents Die[2] to the
                        // enemy's root.
                        LeanTween.moveSplineLocal(
                        Die[2].transform.Find("Back").gameObject,                // gameobject you want to move
                        splinePathBack, // vector3 array of points to create spline with
                        1.3f)                             // time you want the tween to take
                         .setDelay(0.1f)
                         .setEase(LeanTweenType.easeOutQuad)          // ease type you want to use
                         .setOrientToPath2d(true)
                         .setUseEstimatedTime(false);

                        LeanTween.moveSplineLocal(
                      Die[2].transform.Find("Front").gameObject,
                      splinePathFront,
                      1.3f)
                       .setDelay(0.1f)
                       .setEase(LeanTweenType.easeOutQuad)
                       .setOrientToPath2d(true)
                       .setUseEstimatedTime(false)
                       .setOnComplete(() =>
                            {
                            // isgameover becomes true only when this tween ends, so
                            // OnTriggerEnter2D keeps handling pickups for about 1.4 seconds after
                            // this death.
                            levelstart.isgameover = true;
                                Die[2].transform.parent = col.transform.root;
                            });
                        // Hits on the body resolve Target three levels up, and any other dog fish
                        // part resolves it two levels up.
                        if (col.gameObject.name.Contains("fish_body") || col.gameObject.name.Contains("fish_bodyOpen"))
                        {
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<Target>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<Target>().ResetMethod(followPos);
                        }
                        else
                        {
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.GetComponent<Target>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.GetComponent<Target>().ResetMethod(followPos);
                        }
                        // The fish moves to (250, 250) here, while other branches use (100, 100)
                        // or an x shift; only the death visuals stay in view.
                        Fish.transform.localPosition = new Vector3(250, 250, 0);
                    }
                }

                // Bird deaths check the global game-over flag as well as IsOnceCollide, so a death
                // already finished by another branch blocks them.
                if (col.gameObject.tag.Contains("BirdMouth") && levelstart.isgameover == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.Dead_1_SoundPlay();
                        IsOnceCollide = false;
                        levelstart.isgameover = true;
                        // Only x changes, which keeps the fish's height while moving it aside, and
                        // it is parented to the bird's root so it moves with the scene.
                        Fish.transform.localPosition = new Vector3(-100, Fish.transform.localPosition.y, 0);
                        Fish.transform.parent = col.transform.root;
                        // The same bird setup is reached from two colliders: the bird itself,
                        // whose parts sit under "Animation", or the "Animation" child, whose parts
                        // are direct children and whose TargetShark is one level higher. The two
                        // paths differ only by that prefix and the bottom beak's y (-0.010 against
                        // -0.000).
                        if (col.gameObject.name == "Bird_1")
                        {
                            col.gameObject.transform.Find("Animation").GetComponent<Animation>().Stop("EatingBird");
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                            col.transform.Find("Animation/DieFish").gameObject.SetActive(true);
                            // The beak halves are forced to a fixed closed pose, because the
                            // eating animation is stopped mid-frame and would otherwise freeze
                            // wherever it was.
                            col.transform.Find("Animation/Choch_Bottom").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Animation/Choch_Upper").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Animation/Choch_Bottom").transform.localPosition = new Vector3(-0.776f, -0.010f, 0);
                            col.transform.Find("Animation/Choch_Upper").transform.localPosition = new Vector3(-0.810f, 0.12f, 0);
                            GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                            bloodfab.transform.parent = col.transform.Find("Animation/DieFish").gameObject.transform;
                            bloodfab.transform.localPosition = Vector3.zero;
                        }
                        else if (col.gameObject.name == "Animation")
                        {
                            col.gameObject.GetComponent<Animation>().Stop("EatingBird");
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                            col.transform.Find("DieFish").gameObject.SetActive(true);
                            col.transform.Find("Choch_Bottom").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Choch_Upper").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Choch_Bottom").transform.localPosition = new Vector3(-0.776f, -0.000f, 0);
                            col.transform.Find("Choch_Upper").transform.localPosition = new Vector3(-0.810f, 0.12f, 0);
                            GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                            bloodfab.transform.parent = col.transform.Find("DieFish").gameObject.transform;
                            bloodfab.transform.localPosition = Vector3.zero;
                        }
                    }
                }

                // Mirror of the first bird branch for tag "Bird_2", with the "Eating" child and
                // animation "EatingBird2". Here both paths use the same beak positions.
                if (col.gameObject.tag.Contains("Bird_2") && levelstart.isgameover == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.Dead_2_SoundPlay();
                        IsOnceCollide = false;
                        levelstart.isgameover = true;
                        Fish.transform.localPosition = new Vector3(-100, Fish.transform.localPosition.y, 0);
                        Fish.transform.parent = col.transform.root;
                        if (col.gameObject.name == "Bird_2")
                        {
                            col.gameObject.transform.Find("Eating").GetComponent<Animation>().Stop("EatingBird2");
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                            col.transform.Find("Eating/DieFish").gameObject.SetActive(true);
                            col.transform.Find("Eating/Choch_Bottom").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Eating/Choch_Upper").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Eating/Choch_Bottom").transform.localPosition = new Vector3(-0.65f, 0.24f, 0);
                            col.transform.Find("Eating/Choch_Upper").transform.localPosition = new Vector3(-0.890f, 0.21f, 0);
                            GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                            bloodfab.transform.parent = col.transform.Find("Eating/DieFish").gameObject.transform;
                            bloodfab.transform.localPosition = Vector3.zero;
                        }
                        else if (col.gameObject.name == "Eating")
                        {
                            col.gameObject.GetComponent<Animation>().Stop("EatingBird2");
                            Vector3 followPos = new Vector3(-533.5f, -3, 0);
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                            col.transform.Find("DieFish").gameObject.SetActive(true);
                            col.transform.Find("Choch_Bottom").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Choch_Upper").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                            col.transform.Find("Choch_Bottom").transform.localPosition = new Vector3(-0.65f, 0.24f, 0);
                            col.transform.Find("Choch_Upper").transform.localPosition = new Vector3(-0.890f, 0.21f, 0);
                            GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                            bloodfab.transform.parent = col.transform.Find("DieFish").gameObject.transform;
                            bloodfab.transform.localPosition = Vector3.zero;
                        }
                    }
                }

                // Matched by name rather than tag. Die[1] is parented to the hanging object at a
                // fixed local offset, so it moves with it from then on.
                if (col.gameObject.name.Contains("Hanged") && levelstart.isgameover == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.BoatUpperSoundPlay();
                        IsOnceCollide = false;
                        Die[1].SetActive(true);
                        Die[1].transform.parent = col.transform;
                        Die[1].transform.localPosition = new Vector3(0.27f, 2.16f, 0);
                        levelstart.isgameover = true;
                        Fish.transform.localPosition = new Vector3(250, 250, 0);
                        GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                        bloodfab.transform.parent = Die[1].transform;
                        bloodfab.transform.localPosition = Vector3.zero;
                    }
                }
                // Arrow death runs only if neither its own visual (Die[5]) nor the hit visual
                // (Die[3]) is showing, so an arrow cannot hit a fish that already died against an
                // obstacle.
                if (col.gameObject.name.Contains("Teer") && Die[5].activeSelf == false && Die[3].activeSelf == false)
                {
                    if (IsOnceCollide)
                    {


                        // Same underscore parsing as the ship case above, applied to the arrow's
                        // parent name. The index selects which ship's gun and arrow stand to stop.
                        string parentName = col.transform.parent.name;
                        string[] parts = parentName.Split('_');
                        int index = int.Parse(parts[1]);
                        SoundManager.Instance.ArrowShotSoundPlay();
                        IsOnceCollide = false;
                        // The arrow that hit is deactivated, so it can't collide again while the
                        // death plays.
                        col.gameObject.SetActive(false);
                        col.transform.root.Find("ShipObstacle/ShipObstacle_" + index.ToString() + "/Character/Gun").GetComponent<Animation>().Stop("GunRotation");
                        GameObject.Find("gameplay/ArrowStand/ArrowStand_"+index.ToString()).GetComponent<Animation>().Stop("ArrowSand");
                        Die[5].SetActive(true);
                        Die[5].transform.localPosition = Fish.transform.localPosition;
                        Fish.transform.localPosition = new Vector3(250, 250, 0);
                        Die[5].transform.Find("ArrowDie").GetComponent<Animation>().Play("Falling");
                        // LeanTween.move works in world space, but the target x is built from
                        // Die[5]'s local x minus 1. The endpoint matches the intended spot only
                        // when the parent space lines up with world space. isgameover waits for
                        // the 0.6 second fall to finish.
                        LeanTween.move(Die[5], new Vector3(Die[5].transform.localPosition.x - 1f, -6, 0), .6f)
                        .setEase(LeanTweenType.easeOutQuad)
                        .setOnComplete(() =>
                                {
                                    levelstart.isgameover = true;
                                });
                        // Reparenting after the tween starts keeps the tween on the same object.
                        // The move then goes on under the scene root.
                        Die[5].transform.parent = col.transform.root;
                        GameObject bloodfab = Instantiate(Blood[2], Vector3.zero, Quaternion.identity);
                        bloodfab.transform.parent = Die[5].transform;
                        bloodfab.transform.localPosition = Vector3.zero;
                    }
                }
                // This check and the "Cut" check form one if/else chain. The Cut branch is tested
                // only when this condition is false, meaning the name lacks "Shark" or the game is
                // already over.
                if (col.gameObject.name.Contains("Shark") && levelstart.isgameover == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.SharkEatSoundPlay();
                        IsOnceCollide = false;
                        // The shark switches from its open-mouth eating pose to closed with a
                        // blink. Gravity is turned off for the fish, which is moved away and
                        // replaced by Die[6].
                        col.transform.Find("Blood").gameObject.SetActive(true);
                        Die[6].SetActive(true);
                        Die[6].transform.localPosition = Fish.transform.localPosition;
                        Fish.GetComponent<Rigidbody2D>().gravityScale = 0;
                        col.transform.Find("Eating").gameObject.GetComponent<Animation>().Stop("EatingShark");
                        col.transform.Find("Eating/Sharkfish_bodyOpen").gameObject.SetActive(false);
                        col.transform.Find("Eating/Sharkfish_body").gameObject.SetActive(true);
                        col.transform.Find("Eating/blink").gameObject.SetActive(true);
                        // Same offset rule as the dog fish spline: each later point subtracts
                        // Die[6]'s local y. Only the back half moves, because the front half is
                        // hidden a few lines below.
                        Vector3[] splinePathBack =
                                               {  new Vector3(-0.4f,0,0),
                new Vector3(-0.42f,0.37f,0),
                new Vector3(-0.11f,-6.37f-Die[6].transform.localPosition.y,0),
                new Vector3(-0.02f,-6.15f-Die[6].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[6].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[6].transform.localPosition.y,0)

        };

                        LeanTween.moveSplineLocal(
                        Die[6].transform.Find("CutFish/Back").gameObject,                // gameobject you want to move
                        splinePathBack, // vector3 array of points to create spline with
                        1.5f)                             // time you want the tween to take
                         .setEase(LeanTweenType.easeOutQuad)          // ease type you want to use
                         .setOrientToPath2d(true)
                         .setUseEstimatedTime(false)
                         .setOnComplete(() =>
                            {
                             levelstart.isgameover = true;
                             Die[6].transform.Find("CutFish").gameObject.transform.parent = col.transform.root;
                         });
                        // A zero-length tween delayed 1.1 seconds snaps the blood straight to 0.16
                        // below the spline's final y. With Die[6] at local y -2, the final y is
                        // -6.3 + 2 = -4.3, so the blood lands at -4.46.
                        LeanTween.moveLocalY(Die[6].transform.Find("CutFish/blood").gameObject, splinePathBack[splinePathBack.Length - 1].y - 0.16f, 0).setDelay(1.1f);
                        Fish.transform.localPosition = new Vector3(100, 100, 0);
                        Die[6].transform.Find("CutFish/Front").gameObject.SetActive(false);

                        Vector3 followPos = new Vector3(-533.5f, -3, 0);
                        col.gameObject.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                        col.gameObject.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        Fish.transform.parent = col.transform.root;
                        GameObject bloodfab = Instantiate(Blood[1], Vector3.zero, Quaternion.identity);
                        bloodfab.transform.parent = Die[6].transform;
                        bloodfab.transform.localPosition = Vector3.zero;
                    }

                }
                else if (col.gameObject.tag.Contains("Cut") && Die[4].activeSelf == false)
                {
                    if (IsOnceCollide)
                    {
                        SoundManager.Instance.DeadSplitSoundPlay();
                        IsOnceCollide = false;
                        Die[4].SetActive(true);
                        Die[4].transform.localPosition = Fish.transform.localPosition;
                        Fish.transform.localPosition = new Vector3(100, 100, 0);

                        Vector3[] splinePathBack =
                                              {  new Vector3(-0.4f,0,0),
                new Vector3(-0.42f,0.37f-Die[4].transform.localPosition.y,0),
                new Vector3(-0.11f,-6.37f-Die[4].transform.localPosition.y,0),
                new Vector3(-0.02f,-6.15f-Die[4].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[4].transform.localPosition.y,0),
                new Vector3(0.07f,-6.3f-Die[4].transform.localPosition.y,0)

        };

                        Vector3[] splinePathFront =
                                            {  new Vector3(-0f,0,0),
                new Vector3(-0.42f,0.37f-Die[4].transform.localPosition.y,0),
                new Vector3(1.09f,-6.18f-Die[4].transform.localPosition.y,0),
                new Vector3(1.15f,-5.96f-Die[4].transform.localPosition.y,0),
                new Vector3(1.18f,-6.15f-Die[4].transform.localPosition.y,0),
                 new Vector3(1.18f,-6.15f-Die[4].transform.localPosition.y,0)

        };

                        // Both halves tween for 1.5 seconds with no delay, and only the front
                        // one's completion ends the game and reparents Die[4].
                        LeanTween.moveSplineLocal(
                        Die[4].transform.Find("CutFish/Back").gameObject,                // gameobject you want to move
                        splinePathBack, // vector3 array of points to create spline with
                        1.5f)                             // time you want the tween to take
                         .setEase(LeanTweenType.easeOutQuad)          // ease type you want to use
                         .setOrientToPath2d(true)
                         .setUseEstimatedTime(false);

                        LeanTween.moveSplineLocal(
                      Die[4].transform.Find("CutFish/Front").gameObject,
                      splinePathFront,
                      1.5f)
                       .setEase(LeanTweenType.easeOutQuad)
                       .setOrientToPath2d(true)
                       .setUseEstimatedTime(false)
                       .setOnComplete(() =>
                {
                           levelstart.isgameover = true;
                           Die[4].transform.parent = col.transform.root;
                   });
                        // Snaps the blood under the back half's final point after 1.1 seconds, in
                        // the same way as the shark branch.
                        LeanTween.moveLocalY(Die[4].transform.Find("CutFish/blood").gameObject, splinePathBack[splinePathBack.Length - 1].y - 0.16f, 0).setDelay(1.1f);
                        Vector3 followPos = new Vector3(-533.5f, -3, 0);
                        // Resolves TargetShark two parents up for BackWing or Eating colliders, or
                        // three up when the collider's parent is a BackWing. Any other cutting
                        // object shows the death but resets no enemy.
                        if (col.gameObject.name.Contains("BackWing") || col.gameObject.name.Contains("Eating"))
                        {
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        }
                        else if (col.transform.parent.gameObject.name.Contains("BackWing"))
                        {
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<TargetShark>().IsOnce = true;
                            col.gameObject.transform.parent.transform.parent.transform.parent.GetComponent<TargetShark>().ResetMethod(followPos);
                        }
                        GameObject bloodfab = Instantiate(Blood[1], Vector3.zero, Quaternion.identity);
                        bloodfab.transform.parent = Die[4].transform;
                        bloodfab.transform.localPosition = Vector3.zero;
                    }
                }
                #endregion
            }
        }
    }
    /// <summary>
    /// Handles every non-solid overlap, but only while levelstart.isgameover is false. After a
    /// death finishes, pickups and enemy triggers are ignored. Each check below is a separate if,
    /// so an object whose name contains several keys runs all of the matching blocks.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        #region  Ground and Obstacle Start 
        if (levelstart.isgameover == false)
        {
            // Shows a splash only when neither splash is active. The sign of the fish sprite's
            // rotation quaternion z picks WaterUp when positive and WaterDown, with its sound,
            // when negative. At exactly zero no splash shows.
            if (coll.gameObject.name.Contains("Ingame") && WaterDown.activeSelf == false && WaterUp.activeSelf == false)
            {
                if (Fish.transform.GetChild(0).transform.localRotation.z > 0)
                {
                    WaterUp.transform.localPosition = Fish.transform.localPosition;
                    WaterUp.SetActive(true);
                }
                else if (Fish.transform.GetChild(0).transform.localRotation.z < 0)
                {
                    SoundManager.Instance.WaterSplashSoundPlay();
                    WaterDown.transform.localPosition = Fish.transform.localPosition;
                    WaterDown.SetActive(true);
                }
            }

            else if (coll.gameObject.name.Contains("StringManagement"))
            {
                WaterUp.SetActive(false);
                WaterDown.SetActive(false);
            }

            // Booster pickup. It refills ball.timing from HomeScript.BoasterTimerValue and moves
            // the pickup to a fixed position instead of destroying it. It counts toward the daily
            // challenge when the current target value is 0 or 5.
            if (coll.gameObject.name.Contains("Coin_Boaster"))
            {
                SoundManager.Instance.FoodballboasterSoundPlay();
                ball.timing = HomeScript.BoasterTimerValue;
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 0 || CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 5)
                    Collecting.Collect();
                // The booster starts after its own pickup is counted, as a plain pickup.
                ball.IsCoinBoaster = true;
            }
            // Back colliders mark the enemy for reset when the fish has passed it: IsOnce goes
            // true and ResetMethod is called on the parent's Target. Front colliders below set
            // IsOnce back to false.
            if (coll.gameObject.name.Contains("BackDogCollider"))
            {
                Vector3 followPos = new Vector3(-533.5f, -3, 0);
                coll.gameObject.transform.parent.GetComponent<Target>().IsOnce = true;
                coll.gameObject.transform.parent.GetComponent<Target>().ResetMethod(followPos);
            }
            // The child index comes from the collider's own name. For example,
            // "FrontSharkCollider_3" gives 3, so the fourth child under the root's "Shark" object
            // is changed. Shark and trap approaches are ignored while invisible or shielded;
            // electric fish and bird approaches are not.
            if (coll.gameObject.name.Contains("FrontSharkCollider"))
            {
                if (ball.Isvisible == false && !ball.IsShield)
                {
                    string colliderName = coll.gameObject.name;
                    string[] parts = colliderName.Split('_');
                    int index = int.Parse(parts[1]);
                    coll.gameObject.transform.root.transform.Find("Shark").transform.GetChild(index).GetComponent<TargetShark>().IsOnce = false;
                }
            }
            if (coll.gameObject.name.Contains("FrontElectricCollider"))
            {
                string colliderName = coll.gameObject.name;
                string[] parts = colliderName.Split('_');
                int index = int.Parse(parts[1]);
                coll.gameObject.transform.root.transform.Find("ElectricFish").transform.GetChild(index).GetComponent<TargetShark>().IsOnce = false;
            }
            if (coll.gameObject.name.Contains("FrontBird1Collider"))
            {
                string colliderName = coll.gameObject.name;
                string[] parts = colliderName.Split('_');
                int index = int.Parse(parts[1]);
                coll.gameObject.transform.root.transform.Find("Bird1").transform.GetChild(index).GetComponent<TargetShark>().IsOnce = false;
            }
            if (coll.gameObject.name.Contains("FrontBird2Collider"))
            {
                string colliderName = coll.gameObject.name;
                string[] parts = colliderName.Split('_');
                int index = int.Parse(parts[1]);
                coll.gameObject.transform.root.transform.Find("Bird2").transform.GetChild(index).GetComponent<TargetShark>().IsOnce = false;
            }
            // Approaching a trap plays its animation and swaps the closed mouth (Trap_1) for the
            // open one (Trap_3). The collision branch and BackTrapCollider then swap them back.
            if (coll.gameObject.name.Contains("FrontTrapCollider"))
            {
                if (ball.Isvisible == false && !ball.IsShield)
                {
                    coll.transform.parent.transform.Find("FlyTrap").gameObject.GetComponent<Animation>().Play("TrapAnimation");
                    coll.transform.parent.transform.Find("FlyTrap/trap_mouth/Trap_1").gameObject.SetActive(false);
                    coll.transform.parent.transform.Find("FlyTrap/trap_mouth/Trap_3").gameObject.SetActive(true);
                    coll.gameObject.transform.parent.GetComponent<Target>().IsOnce = false;
                }
            }
            // Leaving a trap resets its Target, restores the closed mouth and calls ResetMotion
            // after the swap, mirroring the trap catch in OnCollisionEnter2D.
            if (coll.gameObject.name.Contains("BackTrapCollider"))
            {
                Vector3 followPos = new Vector3(-533.5f, -3, 0);
                coll.gameObject.transform.parent.GetComponent<Target>().IsOnce = true;
                coll.gameObject.transform.parent.GetComponent<Target>().ResetMethod(followPos);

                coll.transform.parent.transform.Find("FlyTrap/trap_mouth/Trap_1").gameObject.SetActive(true);
                coll.transform.parent.transform.Find("FlyTrap/trap_mouth/Trap_3").gameObject.SetActive(false);
                coll.gameObject.transform.parent.GetComponent<Target>().ResetMotion();
            }
            // Passing a ship stops its gun, arrow and arrow stand, found by the index parsed from
            // the parent's name in the same way as in the collision handler. This runs whether or
            // not the fish is protected.
            if (coll.gameObject.name.Contains("BackShipCollider"))
            {
                string parentName = coll.transform.parent.name;
                string[] parts = parentName.Split('_');
                int index = int.Parse(parts[1]);
                Debug.Log(coll.gameObject.name + coll.transform.root.Find("Teer/Teer_" + index.ToString() + "/Teer").name);
                coll.transform.parent.Find("Character/Gun").GetComponent<Animation>().Stop("GunRotation");
                coll.transform.root.Find("Teer/Teer_" + index.ToString() + "/Teer").gameObject.SetActive(false);
                coll.transform.root.Find("Teer/Teer_" + index.ToString() + "/Teer").GetComponent<Animation>().Stop("ArrowAnimation");
                GameObject.Find("gameplay/ArrowStand/ArrowStand_" + index.ToString()).GetComponent<Animation>().Stop("ArrowSand");
                Debug.Log("count" + index);
            }

            // Shield pickup. It refills ball.Shieldtiming, shows the "Shields" child on the fish
            // sprite and sets ball.IsShield, which the collision handler checks first. It counts
            // toward the challenge when the target value is 0 or 3.
            if (coll.gameObject.name.Contains("Shield"))
            {
                SoundManager.Instance.ShieldSoundPlay();
                ball.Shieldtiming = HomeScript.ShieldTimerValue;
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Fish.transform.GetChild(0).transform.Find("Shields").gameObject.SetActive(true);
                Collecting.Isfoodball = false;
                ball.IsShield = true;
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 0 || CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 3)
                    Collecting.Collect();
            }
            // Invisibility pickup. It refills ball.Invisibletiming and fades every SpriteRenderer
            // under the fish, inactive ones included, to 40% alpha before setting ball.Isvisible.
            // It counts toward the challenge when the target value is 0 or 4.
            if (coll.gameObject.name.Contains("Invisible"))
            {
                SoundManager.Instance.InvisibleSoundPlay();
                ball.Invisibletiming = HomeScript.InvisibleTimerValue;
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;

                Component[] renderers = Fish.GetComponentsInChildren(typeof(SpriteRenderer), true);
                if (renderers != null)
                {
                    SpriteRenderer renderer;
                    foreach (var currentRenderer in renderers)
                    {
                        // The cast can't fail, because the components were requested by the
                        // SpriteRenderer type.
                        renderer = (SpriteRenderer)currentRenderer;
                        renderer.color = new Color(1, 1, 1, .4f);
                    }
                }
                ball.Isvisible = true;

                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 0 || CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 4)
                    Collecting.Collect();
            }
            // A food ball adds 5 and a double one adds 10 to levelstart.TotalFoodBalls. The total
            // is saved to PlayerPrefs under "cashkey" at once, so it persists even if the run ends
            // right after. Both count only when the challenge target value is 1.
            if (coll.gameObject.name.Contains("FoodBall"))
            {
                SoundManager.Instance.FoodBallSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = true;
                levelstart.TotalFoodBalls = levelstart.TotalFoodBalls + 5;
                PlayerPrefs.SetInt("cashkey", levelstart.TotalFoodBalls);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 1)
                    Collecting.Collect();
            }
            if (coll.gameObject.name.Contains("DoubFood"))
            {
                SoundManager.Instance.DoubleFoodBallSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = true;
                levelstart.TotalFoodBalls = levelstart.TotalFoodBalls + 10;
                PlayerPrefs.SetInt("cashkey", levelstart.TotalFoodBalls);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 1)
                    Collecting.Collect();
            }
            // Each worm variant increments its own slot in HomeScript.Worm, from 0 for
            // "WaterWorm_1" to 4 for "WaterWorm_5", and saves the whole array at once. Contains
            // means a name such as "WaterWorm_12" would also match the first block.
            if (coll.gameObject.name.Contains("WaterWorm_1"))
            {
                SoundManager.Instance.WaterWormSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                HomeScript.Worm[0]++;
                PlayerPrefsX.SetIntArray("Worm", HomeScript.Worm);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 2)
                    Collecting.Collect();
            }
            if (coll.gameObject.name.Contains("WaterWorm_2"))
            {
                SoundManager.Instance.WaterWormSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                HomeScript.Worm[1]++;
                PlayerPrefsX.SetIntArray("Worm", HomeScript.Worm);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 2)
                    Collecting.Collect();
            }
            if (coll.gameObject.name.Contains("WaterWorm_3"))
            {
                SoundManager.Instance.WaterWormSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                HomeScript.Worm[2]++;
                PlayerPrefsX.SetIntArray("Worm", HomeScript.Worm);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 2)
                    Collecting.Collect();
            }
            if (coll.gameObject.name.Contains("WaterWorm_4"))
            {
                SoundManager.Instance.WaterWormSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                HomeScript.Worm[3]++;
                PlayerPrefsX.SetIntArray("Worm", HomeScript.Worm);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 2)
                    Collecting.Collect();
            }
            if (coll.gameObject.name.Contains("WaterWorm_5"))
            {
                SoundManager.Instance.WaterWormSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                Collecting.Isfoodball = false;
                HomeScript.Worm[4]++;
                PlayerPrefsX.SetIntArray("Worm", HomeScript.Worm);
                if (CollectingString.PowerupsTarget[CollectingString.Dailychallenge] == 2)
                    Collecting.Collect();
            }
            // Letter pickup. The bounds check comes first, so that split is never indexed past its
            // end once all letters are taken. The object's name must equal the current letter
            // exactly. Renaming it to "removed" stops any later trigger from matching it as a
            // letter again before Collecting.touch handles the pickup.
            if (CollectingString.letternumber < CollectingString.split.Length && coll.gameObject.name == CollectingString.split[CollectingString.letternumber].ToString())
            {
                SoundManager.Instance.WordSoundPlay();
                coll.gameObject.transform.position = new Vector3(-15, -25, 0);
                coll.transform.name = "removed";
                Collecting.touch();
            }
        }
        #endregion
    }
}
