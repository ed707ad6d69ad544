/*
 * Every object is made through Node, which walks a slash-separated path under a parent, reuses a
 * child it finds by name and creates the rest, so a later path can add to a branch made earlier.
 * Register hands EngineHost one builder per scene name. The builders wire the scripts' public
 * fields to what they create. Small helpers lay out prefab columns, chasers, bird mouths, death
 * effects, colliders and labels on top of Node.
 */
using System.Linq;
using System.Reflection;
using Lean;
using Steer2D;
using UnityEngine;

/// <summary>
/// The game's two scenes, built in code when the stand-in engine loads them: the objects, names
/// and children that the scripts look up, with the scripts on them. Art and sound are blank
/// placeholders. Prefabs sit under the inactive "Prefabs" root, so only their copies come alive.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Engine is the name that Program's OpenSplash loads first.
        EngineHost.RegisterScene("Engine", BuildEngine);
        EngineHost.RegisterScene("Levelscene", BuildLevel);
    }

    // The splash: the store, which loads Levelscene after 1 s.
    public static void BuildEngine()
    {
        Node("StoreManager").AddComponent<StoreManagerScript>();
    }

    // repeatingpipe's kinds, by index.
    public static readonly string[] Kinds =
    {
        "WaterWorm_1", "WaterWorm_2", "Coin_Boaster", "Shield", "Invisible", "ShipObstacle", "Shark", "ElectricFish",
        "FlyTrap", "BackFish_1", "BackFish_2", "BackFish_3", "Bird1", "Bird2", "DogFish", "FoodBall", "WaterWorm_3",
        "WaterWorm_4", "WaterWorm_5", "DoubFood", "Teer", "FrontBird2Collider", "FrontBird1Collider",
        "FrontElectricCollider", "FrontSharkCollider", "ArrowStand"
    };

    public static void BuildLevel()
    {
        GameObject prefabs = Node("Prefabs", null, false);

        GameObject engine = Node("Engine");
        engine.AddComponent<AudioSource>();
        SoundManager sound = engine.AddComponent<SoundManager>();
        // Every public AudioClip field of SoundManager receives a blank clip named after the
        // field, so played sounds appear by field name in State's output.
        foreach (FieldInfo field in typeof(SoundManager).GetFields().Where(field => field.FieldType == typeof(AudioClip)))
            field.SetValue(sound, new AudioClip(field.Name));
        Node("LeanTouch").AddComponent<LeanTouch>();
        Node("AdsManager").AddComponent<AdsManager>();

        // Screens and labels.
        GameObject ui = Node("UI Root");
        // The three screens sit under UI Root and all start active; Pause and the distance label
        // Run belong to GamePlay.
        GameObject home = Node("Home", ui), gamePlay = Node("GamePlay", ui), gameOver = Node("GameOver", ui);
        GameObject pause = Node("Pause", gamePlay);
        UILabel run = Node("Run", gamePlay).AddComponent<UILabel>();
        // The slash path makes Best score with a Best score Int child, the same path State reads
        // under GameOver.
        Label("Best score/Best score Int", gameOver);
        Label("Last score Int", gameOver);
        levelstart level = Node("levelstart").AddComponent<levelstart>();
        level.Home = home;
        level.GamePlay = gamePlay;
        level.GameOver = gameOver;
        level.score = Label("Label_Score", gamePlay);
        level.coincount = Label("FoodBalls Int", gamePlay);
        HomeScript homeScript = Node("HomeScript").AddComponent<HomeScript>();
        // HomeScript gets the same three screens as levelstart, and switches them in Play.
        homeScript.Home = home;
        homeScript.GamePlay = gamePlay;
        homeScript.GameOver = gameOver;

        // The ground scrolls the gameplay root, and with it every spawned obstacle and letter.
        GameObject gameplay = Node("gameplay");
        GroundScrolling ground = gameplay.AddComponent<GroundScrolling>();
        ground.Gameplay = gameplay;
        ground.Run = run;
        repeatingpipe pipe = gameplay.AddComponent<repeatingpipe>();
        // Both arrays follow Kinds by index: parents[i] is the live holder named Kinds[i] under
        // gameplay and columnPrefab[i] is Column's prefab for it, so index 6 is the Shark holder
        // and the Shark prefab.
        pipe.parents = Kinds.Select(kind => Node(kind, gameplay)).ToArray();
        pipe.columnPrefab = Kinds.Select(kind => Column(kind, prefabs)).ToArray();

        // Word of the day: CollectingString first, then its labels.
        GameObject fixedAlphabet = Node("FixedAlphabet", gamePlay);
        GameObject ingame = Node("Ingame");
        ingame.AddComponent<Collider2D>();
        CollectingString collecting = ingame.AddComponent<CollectingString>();
        // Letter prefabs run A to Z by index, 0 being A and 25 being Z, each a collider under
        // Prefabs.
        collecting.alphabetsprefab = Enumerable.Range(0, 26).Select(i => Collider(((char)('A' + i)).ToString(), prefabs)).ToArray();
        collecting.Letters = Node("Letters", gameplay);
        collecting.FixedAlphabet = fixedAlphabet;
        CollectingStringLabel labels = ingame.AddComponent<CollectingStringLabel>();
        labels.Fill = Label("Fill", prefabs);
        // Only Fill gets an explicit colour; UnFill keeps the label's default.
        labels.Fill.color = new Color32(227, 110, 46, 255);
        labels.UnFill = Label("UnFill", prefabs);
        labels.FixedAlphabet = fixedAlphabet;

        // The player's fish, its death effects and the touch control.
        GameObject fishParent = Node("FishParent1");
        GameObject fish = Collider("Fish", fishParent);
        fish.tag = "Player";
        fish.transform.localPosition = new Vector3(0f, -1f, 0f);
        // A gravity scale of zero takes gravity off the fish's body.
        fish.AddComponent<Rigidbody2D>().gravityScale = 0f;
        fish.AddComponent<ball>();
        // Sprite must stay the fish's first child because ball's Update reaches Shields through
        // GetChild(0); it is first because nothing is added under Fish before it.
        GameObject sprite = Node("Sprite", fish);
        sprite.AddComponent<SpriteRenderer>();
        // Shields starts hidden; ball hides it again when the shield runs out.
        Node("Shields", sprite, false).AddComponent<SpriteRenderer>();
        Node("Eyeball", sprite).AddComponent<Animation>();
        ontouch touch = fish.AddComponent<ontouch>();
        touch.Fish = fish;
        touch.Bubbles = Node("Bubbles", fish).AddComponent<ParticleSystem>();
        touch.WaterUp = Node("WaterUp", fishParent, false);
        touch.WaterDown = Node("WaterDown", fishParent, false);
        touch.Pause = pause;
        touch.Die = new[]
        {
            Node("ElectricDie", fishParent, false), Node("HangedDie", fishParent, false),
            Effect(Node("DogFishDie", fishParent, false), "Back", "Front"), Node("BackDie", fishParent, false),
            Effect(Node("CutDie", fishParent, false), "CutFish/Back", "CutFish/Front", "CutFish/blood"),
            Effect(Node("ArrowDieEffect", fishParent, false), "ArrowDie"),
            Effect(Node("SharkDie", fishParent, false), "CutFish/Back", "CutFish/Front", "CutFish/blood")
        };
        // Die[5] is ArrowDieEffect, built with an ArrowDie child, so reordering the Die array
        // breaks this lookup.
        touch.Die[5].transform.Find("ArrowDie").gameObject.AddComponent<Animation>();
        touch.Blood = new[] { Node("Blood_1", prefabs), Node("Blood_2", prefabs), Node("Blood_3", prefabs) };
        SimpleInfo info = Node("BallCollider").AddComponent<SimpleInfo>();
        info.Fishes = new[] { fish };
        info.minDepth = 3f;
        info.maxDepth = -2f;

        // Trigger zones ahead of and behind the fish.
        Collider("FrontCollider", null).AddComponent<FrontCollider>().transform.position = new Vector3(6f, 0f, 0f);
        Collider("BackCollider", null).AddComponent<BackCollider>().transform.position = new Vector3(-6f, 0f, 0f);

        Node("ScrollingBackFish").AddComponent<ScrollingBackFish>();
        Node("ScrollingBackFish2").AddComponent<ScrollingBackFish2>();
        Node("ScrollingShadow").AddComponent<ScrollingShadow>();
        Node("ScrollingWaterWave").AddComponent<ScrollingWaterWave>();
        Node("SkyScrolling").AddComponent<SkyScrolling>();
        Node("ThinWaveScrolling").AddComponent<ThinWaveScrolling>();
        Node("scrollingbackground").AddComponent<scrollingbackground>();

        // An archer's arrow stands, and a cut fish that splits when the level opens.
        GameObject archer = Node("Archer");
        GetPostion stands = archer.AddComponent<GetPostion>();
        stands.Teer = Node("Teer", archer);
        stands.Teer.transform.localPosition = new Vector3(1f, 2f, 0f);
        stands.Arrow = Node("Arrow", archer);
        // Five inactive stands, ArrowStand_1 to ArrowStand_5, with the loop running i from 1 to 5.
        for (int i = 1; i < 6; i++)
            Node("ArrowStand_" + i, stands.Arrow, false);
        // Effect adds the back and front halves before test is attached.
        Effect(Node("CutFishTest"), "CutFish/Back", "CutFish/Front").AddComponent<test>();
    }

    // The prefab of one of repeatingpipe's kinds, with the children that the scripts reach.
    static GameObject Column(string kind, GameObject prefabs)
    {
        GameObject column = Node(kind, prefabs);
        // Kinds with no case get a Collider2D on the column itself; the three BackFish kinds get
        // neither a collider nor children.
        switch (kind)
        {
            case "ShipObstacle":
                // Collider returns Character, so Gun and its animation are made inside it.
                Node("Gun", Collider("Character", column)).AddComponent<Animation>();
                Collider("Hanged", column);
                Collider("BoatDie", column);
                Collider("Flages", column);
                Collider("BackShipCollider", column);
                break;
            case "Teer":
                Collider("Teer", column).AddComponent<Animation>();
                break;
            case "ArrowStand":
                column.AddComponent<Animation>();
                for (int i = 1; i < 6; i++)
                    Node("ArrowSand_" + i, column);
                break;
            case "Shark":
                // Chaser returns the moving body, so Blood and Eating are built under the shark
                // that moves, not under the column.
                GameObject shark = Chaser<TargetShark>(column, Collider("Shark", column));
                Node("Blood", shark, false);
                GameObject eating = Node("Eating", shark);
                eating.AddComponent<Animation>();
                Node("Sharkfish_bodyOpen", eating);
                // This body collider is tagged Back and starts inactive.
                Collider("Sharkfish_body", eating, "Back").SetActive(false);
                Node("blink", eating, false);
                break;
            case "ElectricFish":
                GameObject electric = Chaser<TargetShark>(column, Collider("ElectricFish", column, "Electric"));
                Collider("fish_body", electric, "Electric");
                Collider("Light", electric, "Electric");
                // Collider returns BackWing, so Fin, tagged Cut, becomes its child.
                Collider("Fin", Collider("BackWing", electric, "Electric"), "Cut");
                break;
            case "Bird1":
                Mouth(Chaser<TargetShark>(column, Collider("Bird_1", column, "BirdMouth")), "Animation", "BirdMouth");
                break;
            case "Bird2":
                Mouth(Chaser<TargetShark>(column, Collider("Bird_2", column, "Bird_2")), "Eating", "Bird_2");
                break;
            case "FlyTrap":
                GameObject trap = Node("FlyTrap", column);
                trap.AddComponent<Animation>();
                // The path creates trap_mouth under FlyTrap with Trap_1 in it; Trap_3 below reuses
                // that trap_mouth, which Node finds by name.
                GameObject trap1 = Chaser<Target>(column, Collider("trap_mouth/Trap_1", trap));
                Node("blood", trap1, false);
                Node("FishBody", trap1, false);
                Collider("trap_mouth/Trap_3", trap).SetActive(false);
                Collider("FrontTrapCollider", column);
                Collider("BackTrapCollider", column);
                break;
            case "DogFish":
                // Here the mover, DogFishBody, has no collider; the collider is its child
                // DogFish_1, tagged DogFish.
                Collider("DogFish_1", Chaser<Target>(column, Node("DogFishBody", column)), "DogFish");
                Collider("BackDogCollider", column);
                break;
            case "BackFish_1":
            case "BackFish_2":
            case "BackFish_3":
                break;
            default:
                column.AddComponent<Collider2D>();
                break;
        }
        return column;
    }

    // The enemy's Target on the column; the mover steers toward the fish.
    static GameObject Chaser<T>(GameObject column, GameObject mover) where T : Target, new()
    {
        // T may be Target or a subclass such as TargetShark; each of the three arrays holds a
        // single entry, the mover or a component placed on it.
        T target = column.AddComponent<T>();
        target.AgentSteer = new[] { mover.AddComponent<SteeringAgent>() };
        target.AgentSeek = new[] { mover.AddComponent<Seek>() };
        target.DogFishArray = new[] { mover };
        return mover;
    }

    // A bird's animated mouth, holding the fish it eats and its beak.
    static void Mouth(GameObject bird, string name, string tag)
    {
        GameObject mouth = Collider(name, bird, tag);
        mouth.AddComponent<Animation>();
        Node("DieFish", mouth, false);
        Node("Choch_Bottom", mouth);
        Node("Choch_Upper", mouth);
    }

    static GameObject Effect(GameObject effect, params string[] parts)
    {
        // Each part is a path under the effect, so CutFish/Back and CutFish/Front share one
        // CutFish child.
        foreach (string part in parts)
            Node(part, effect);
        return effect;
    }

    static GameObject Collider(string path, GameObject parent, string tag = "Untagged")
    {
        GameObject go = Node(path, parent);
        go.tag = tag;
        go.AddComponent<Collider2D>();
        return go;
    }

    // A label with the UILabel child 0 that repeats its text.
    static UILabel Label(string path, GameObject parent)
    {
        GameObject go = Node(path, parent);
        // The copy is made before go gets its own UILabel, so on a fresh object it is child 0;
        // under the path Fill it is named Fill_1, and under Best score/Best score Int it is named
        // Best score Int_1.
        Node(go.name + "_1", go).AddComponent<UILabel>();
        return go.AddComponent<UILabel>();
    }

    // The object at the path under parent (a root where parent is null), made where missing.
    static GameObject Node(string path, GameObject parent, bool active = true)
    {
        // Each segment is looked up only under the current parent; at the root nothing is looked
        // up, so a first segment with no parent always makes a new object, even if one with that
        // name exists.
        foreach (string name in path.Split('/'))
        {
            Transform found = parent == null ? null : parent.transform.Find(name);
            GameObject go = found != null ? found.gameObject : new GameObject(name);
            // Setting the parent leaves a found child where it is, attaches a new one, or leaves
            // it a root when parent is null.
            go.transform.parent = parent == null ? null : parent.transform;
            parent = go;
        }
        // Only the last object in the path gets the active flag; intermediate ones keep the state
        // they were made or found with.
        parent.SetActive(active);
        return parent;
    }

    static GameObject Node(string path) { return Node(path, null); }
}
