/*
 * Keeps a pool of three instances for each of 26 prefab types and, while a game is running, moves
 * pooled instances to spawn points instead of creating new objects. Start builds the pool under
 * the matching parent objects. FixedUpdate advances a timer whose interval shrinks as
 * GroundScrolling.prespeed rises. Each time the interval elapses it makes four rolls in order: a
 * backdrop object, an obstacle group, a collectible and a power-up, and any of them may place
 * nothing. Every placement takes the next slot of its type from currentColumn, so an instance is
 * reused after three placements of that type.
 */
using UnityEngine;
using UnityEngine.UI;

public class repeatingpipe : MonoBehaviour
{
    /// <summary>
    /// Holds one parent per prefab type. Start indexes it 0 to 25, so it needs at least 26 entries
    /// in the same order as columnPrefab.
    /// </summary>
    public GameObject[] parents;
    /// <summary>
    /// Holds the prefab for each pool row; the row number is the type index used by every placement
    /// below.
    /// </summary>
    public GameObject[] columnPrefab;
    /// <summary>
    /// Roll of 0 to 6 for the backdrop draw. Only 0, 1 and 2 place something, so about three spawns
    /// in seven add one.
    /// </summary>
    private int RandomBackFish;
    /// <summary>
    /// Instances per type. With three, a fourth placement of the same type moves the first instance
    /// again, wherever it is.
    /// </summary>
    private int columnPoolSize = 3;
    /// <summary>
    /// Seconds between spawns, rewritten every FixedUpdate from the speed table.
    /// </summary>
    public static float spawnRate;
    /// <summary>
    /// Scratch value reused by each placement in turn.
    /// </summary>
    private float spawnYPosition;
    /// <summary>
    /// Pool indexed as [type, slot], filled once in Start.
    /// </summary>
    private GameObject[,] columns;
    /// <summary>
    /// Next slot to use for each type. Each placement advances it and wraps it to 0 at
    /// columnPoolSize, which gives round-robin reuse.
    /// </summary>
    private int[] currentColumn = new int[26];
    /// <summary>
    /// Every instance is created here, away from the spawn points used below.
    /// </summary>
    private Vector2 objectPoolPosition = new Vector2(-15, -25);
    /// <summary>
    /// Time accumulated toward the next spawn; it only grows while the game is running.
    /// </summary>
    private float timeSinceLastSpawned;
    /// <summary>
    /// Obstacle spawn x. It starts at 8 and is only ever set to 8 again, so every obstacle and its
    /// companions are placed relative to x 8.
    /// </summary>
    private float SpawnXposition = 8;
    /// <summary>
    /// Last power-up roll after the repeat rules, exposed as a public static.
    /// </summary>
    public static int random;
    /// <summary>
    /// Obstacle roll for the current spawn, after the anti-repeat reroll.
    /// </summary>
    private int RandomObs;
    /// <summary>
    /// Previous obstacle roll, compared with the next one to limit repeats.
    /// </summary>
    private int pre;
    /// <summary>
    /// Previous power-up roll. It starts at 0 and steers the next roll, as traced at the power-up
    /// draw.
    /// </summary>
    private int Prepower;
    /// <summary>
    /// Unity calls Start before the first FixedUpdate of an enabled component, so columns is filled
    /// before any placement reads it.
    /// </summary>
    void Start()
    {
        timeSinceLastSpawned = 0;
        columns = new GameObject[26, columnPoolSize];
        for (int i = 0; i < 26; i++)
        {
            for (int j = 0; j < columnPoolSize; j++)
            {
                // Every instance starts at objectPoolPosition with no rotation and stays there
                // until its type is first drawn.
                columns[i, j] = Instantiate(columnPrefab[i], objectPoolPosition, Quaternion.identity);
                columns[i, j].transform.parent = parents[i].transform;
                // Types 5, 6, 7, 12, 13 and 20 to 25 get the slot number appended, so their three
                // copies are named parent_0, parent_1 and parent_2. The other types copy the
                // parent name unchanged.
                if ((i >= 20 && i <= 25) || i == 6 || i == 7 || i == 12 || i == 13 || i == 5)
                {
                    columns[i, j].name = parents[i].transform.name + "_" + j;
                }
                else
                {
                    columns[i, j].name = parents[i].transform.name;
                }
            }
        }
    }

    /// <summary>
    /// Runs on the physics step and does nothing unless levelstart.IsGameStart is set and neither
    /// ball.isdead nor levelstart.isgameover is, so the timer pauses rather than piling up time
    /// while stopped.
    /// </summary>
    void FixedUpdate()
    {
        if (!levelstart.IsGameStart)
            return;
        if (ball.isdead)
        {
            return;
        }
        if (levelstart.isgameover)
        {
            return;
        }
        // Inside FixedUpdate, Unity returns the fixed timestep from Time.deltaTime, so the timer
        // counts physics steps in seconds.
        timeSinceLastSpawned += Time.deltaTime;
        // The cast truncates, so prespeed 3.9 selects case 3 and a 2.2 second interval. Anything
        // below 1 or at least 21 falls to the default of 0.43.
        switch ((int)GroundScrolling.prespeed)
        {
            case 1:
                spawnRate = 4.2f;
                break;
            case 2:
                spawnRate = 2.8f;
                break;
            case 3:
                spawnRate = 2.2f;
                break;
            case 4:
                spawnRate = 2.0f;
                break;
            case 5:
                spawnRate = 1.4f;
                break;
            case 6:
                spawnRate = 1.3f;
                break;
            case 7:
                spawnRate = 1.2f;
                break;
            case 8:
                spawnRate = 1.1f;
                break;
            case 9:
                spawnRate = 1f;
                break;
            case 10:
                spawnRate = 0.9f;
                break;
            case 11:
                spawnRate = 0.67f;
                break;
            case 12:
                spawnRate = 0.62f;
                break;
            case 13:
                spawnRate = 0.59f;
                break;
            case 14:
                spawnRate = 0.57f;
                break;
            case 15:
                spawnRate = 0.55f;
                break;
            case 16:
                spawnRate = 0.53f;
                break;
            case 17:
                spawnRate = 0.51f;
                break;
            case 18:
                spawnRate = 0.49f;
                break;
            case 19:
                spawnRate = 0.47f;
                break;
            case 20:
                spawnRate = 0.45f;
                break;
            default:
                spawnRate = 0.43f;
                break;
        }


        // Resetting to 0 drops any overshoot, so the real gap is the interval rounded up to whole
        // physics steps.
        if (timeSinceLastSpawned >= spawnRate)
        {
            timeSinceLastSpawned = 0;
            // Integer Random.Range excludes its upper bound, giving 0 to 6 here.
            RandomBackFish = Random.Range(0, 7);
            switch (RandomBackFish)
            {
                case 0:
                    spawnYPosition = -1f;
                    columns[9, currentColumn[9]].transform.position = new Vector2(10f, spawnYPosition);
                    currentColumn[9]++;
                    if (currentColumn[9] >= columnPoolSize)
                    {
                        currentColumn[9] = 0;
                    }
                    break;
                case 1:
                    spawnYPosition = -1.95f;
                    // This one is placed at x -10, while the other two go to x 10.
                    columns[10, currentColumn[10]].transform.position = new Vector2(-10f, spawnYPosition);
                    currentColumn[10]++;
                    if (currentColumn[10] >= columnPoolSize)
                    {
                        currentColumn[10] = 0;
                    }
                    break;
                case 2:
                    spawnYPosition = -2.6f;
                    columns[11, currentColumn[11]].transform.position = new Vector2(10f, spawnYPosition);
                    currentColumn[11]++;
                    if (currentColumn[11] >= columnPoolSize)
                    {
                        currentColumn[11] = 0;
                    }
                    break;
                default:
                    break;
            }
            // Anti-repeat rule: a repeat of 0, 3, 4 or 5 is rerolled into a range that cannot
            // contain it, so 4 after 4 becomes 0, 1 or 2. Repeats of 1, 2 and 6 stand.
            RandomObs = Random.Range(0, 7);
            if (RandomObs == pre)
            {
                if (RandomObs == 0)
                {
                    RandomObs = Random.Range(1, 7);
                }
                else if (RandomObs == 4)
                {
                    RandomObs = Random.Range(0, 3);
                }
                else if (RandomObs == 5)
                {
                    RandomObs = Random.Range(0, 3);
                }
                else if (RandomObs == 3)
                {
                    RandomObs = Random.Range(4, 7);
                }
            }
            // Stored after the reroll, so the next comparison is against what was actually
            // spawned.
            pre = RandomObs;
            switch (RandomObs)
            {
                case 0:
                    // Case 0 places three linked pieces: type 5 at (8, 1.65), type 20 at (4.88,
                    // 0.05) and type 25 at (8, 0).
                    spawnYPosition = 1.65f;
                    SpawnXposition = 8f;
                    columns[5, currentColumn[5]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[20, currentColumn[20]].transform.position = new Vector2(SpawnXposition - 3.12f, spawnYPosition - 1.6f);
                    columns[25, currentColumn[25]].transform.position = new Vector2(SpawnXposition, 0);
                    // These lookups by name require each type 20 instance to have a Teer child and
                    // each type 25 instance to have ArrowSand_1 to ArrowSand_5. Transform.Find
                    // returns null otherwise, and the call throws.
                    columns[20, currentColumn[20]].transform.Find("Teer").gameObject.SetActive(false);
                    for (int i = 1; i < 6; i++)
                    {
                        columns[25, currentColumn[25]].transform.Find("ArrowSand_" + i).gameObject.SetActive(false);
                        // Slots are read before the increments below, so this uses the type 20
                        // instance just placed. The arrows go at y -6 from x 5.08 in steps of 0.5,
                        // up to 7.08.
                        columns[25, currentColumn[25]].transform.Find("ArrowSand_" + i).transform.position = new Vector2(columns[20, currentColumn[20]].transform.position.x + 0.2f + ((i - 1) * 0.5f), -6f);
                    }
                    // Each type advances its own slot, so pieces placed together need not share
                    // slot numbers.
                    currentColumn[25]++;
                    currentColumn[5]++;
                    currentColumn[20]++;
                    if (currentColumn[25] >= columnPoolSize)
                    {
                        currentColumn[25] = 0;
                    }
                    if (currentColumn[20] >= columnPoolSize)
                    {
                        currentColumn[20] = 0;
                    }
                    if (currentColumn[5] >= columnPoolSize)
                    {
                        currentColumn[5] = 0;
                    }
                    break;
                case 1:
                    // Float Random.Range includes both ends, so the height is anywhere from -3.95
                    // to 1.0. Companion type 24 goes to x 3 at height 0.
                    spawnYPosition = Random.Range(-3.95f, 1.0f);
                    columns[6, currentColumn[6]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[24, currentColumn[24]].transform.position = new Vector2(SpawnXposition - 5f, 0);
                    // Both the reset call and IsOnce belong to TargetShark, so every type 6
                    // instance must carry that component.
                    columns[6, currentColumn[6]].GetComponent<TargetShark>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    columns[6, currentColumn[6]].GetComponent<TargetShark>().IsOnce = false;
                    currentColumn[24]++;
                    if (currentColumn[24] >= columnPoolSize)
                    {
                        currentColumn[24] = 0;
                    }
                    currentColumn[6]++;
                    if (currentColumn[6] >= columnPoolSize)
                    {
                        currentColumn[6] = 0;
                    }
                    break;

                case 2:
                    spawnYPosition = Random.Range(-4.0f, 0.9f);
                    columns[7, currentColumn[7]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    // Companion type 23 sits 2 units left of the obstacle, at x 6.
                    columns[23, currentColumn[23]].transform.position = new Vector2(SpawnXposition - 2f, 0);
                    columns[7, currentColumn[7]].GetComponent<TargetShark>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    currentColumn[23]++;
                    if (currentColumn[23] >= columnPoolSize)
                    {
                        currentColumn[23] = 0;
                    }
                    currentColumn[7]++;
                    if (currentColumn[7] >= columnPoolSize)
                    {
                        currentColumn[7] = 0;
                    }
                    break;
                case 3:
                    spawnYPosition = -1.85f;
                    // Type 8 is placed at a fixed height and uses the Target component rather than
                    // TargetShark.
                    columns[8, currentColumn[8]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[8, currentColumn[8]].GetComponent<Target>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    columns[8, currentColumn[8]].GetComponent<Target>().IsOnce = false;
                    currentColumn[8]++;
                    if (currentColumn[8] >= columnPoolSize)
                    {
                        currentColumn[8] = 0;
                    }
                    break;
                case 4:
                    // Cases 4 and 5 place types 12 and 13 high, between 2.5 and 5.3, with
                    // companions 22 and 21 at x 4.
                    spawnYPosition = Random.Range(2.5f, 5.3f);
                    columns[12, currentColumn[12]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[22, currentColumn[22]].transform.position = new Vector2(SpawnXposition - 4, 0);
                    columns[12, currentColumn[12]].GetComponent<TargetShark>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    currentColumn[22]++;
                    if (currentColumn[22] >= columnPoolSize)
                    {
                        currentColumn[22] = 0;
                    }
                    currentColumn[12]++;
                    if (currentColumn[12] >= columnPoolSize)
                    {
                        currentColumn[12] = 0;
                    }
                    break;
                case 5:
                    spawnYPosition = Random.Range(2.5f, 5.3f);
                    columns[13, currentColumn[13]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[21, currentColumn[21]].transform.position = new Vector2(SpawnXposition - 4, 0);
                    columns[13, currentColumn[13]].GetComponent<TargetShark>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    currentColumn[21]++;
                    if (currentColumn[21] >= columnPoolSize)
                    {
                        currentColumn[21] = 0;
                    }
                    currentColumn[13]++;
                    if (currentColumn[13] >= columnPoolSize)
                    {
                        currentColumn[13] = 0;
                    }
                    break;
                case 6:
                    spawnYPosition = 0f;
                    // Type 14 goes to (8, 0) and is reset through Target.
                    columns[14, currentColumn[14]].transform.position = new Vector2(SpawnXposition, spawnYPosition);
                    columns[14, currentColumn[14]].GetComponent<Target>().ResetMethodIfCrossedWithoutTouch(Vector3.zero);
                    currentColumn[14]++;
                    if (currentColumn[14] >= columnPoolSize)
                    {
                        currentColumn[14] = 0;
                    }
                    break;
                default:
                    break;
            }
            // Collectible roll of 0 to 10. A coin booster forces 4, which is the only case that
            // places type 19.
            int spawner = Random.Range(0, 11);
            if (ball.IsCoinBoaster)
            {
                spawner = 4;
            }
            switch (spawner)
            {
                // Without a booster, rolls 0 to 3 all place type 15 at x 11, so it is chosen four
                // times in eleven. A roll of 4 places nothing.
                case 0:
                    if (!ball.IsCoinBoaster)
                    {
                        spawnYPosition = Random.Range(-6.07f, 4.8f);
                        columns[15, currentColumn[15]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[15] += 1;
                        if (currentColumn[15] >= columnPoolSize)
                        {
                            currentColumn[15] = 0;
                        }
                    }
                    break;
                case 1:
                    if (!ball.IsCoinBoaster)
                    {
                        spawnYPosition = Random.Range(-6.07f, 4.8f);
                        columns[15, currentColumn[15]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[15] += 1;
                        if (currentColumn[15] >= columnPoolSize)
                        {
                            currentColumn[15] = 0;
                        }
                    }
                    break;
                case 2:
                    if (!ball.IsCoinBoaster)
                    {
                        spawnYPosition = Random.Range(-6.07f, 4.8f);
                        columns[15, currentColumn[15]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[15] += 1;
                        if (currentColumn[15] >= columnPoolSize)
                        {
                            currentColumn[15] = 0;
                        }
                    }
                    break;
                case 3:
                    if (!ball.IsCoinBoaster)
                    {
                        spawnYPosition = Random.Range(-6.07f, 4.8f);
                        columns[15, currentColumn[15]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[15] += 1;
                        if (currentColumn[15] >= columnPoolSize)
                        {
                            currentColumn[15] = 0;
                        }
                    }
                    break;
                case 4:
                    if (ball.IsCoinBoaster)
                    {
                        spawnYPosition = Random.Range(-6.07f, 4.8f);
                        columns[19, currentColumn[19]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[19]++;
                        if (currentColumn[19] >= columnPoolSize)
                        {
                            currentColumn[19] = 0;
                        }
                    }
                    break;
                case 5:
                    // Cases 5 and 6 both use type 0, which doubles its odds. These and cases 7 to
                    // 10 only place something when the matching FishLockArray entry is above 0.
                    if (HomeScript.FishLockArray[0] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[0, currentColumn[0]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[0] += 1;
                        if (currentColumn[0] >= columnPoolSize)
                        {
                            currentColumn[0] = 0;
                        }
                    }
                    break;
                case 6:
                    if (HomeScript.FishLockArray[0] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[0, currentColumn[0]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[0] += 1;
                        if (currentColumn[0] >= columnPoolSize)
                        {
                            currentColumn[0] = 0;
                        }
                    }
                    break;
                // FishLockArray entries 1 to 4 gate types 1, 16, 17 and 18 in turn.
                case 7:
                    if (HomeScript.FishLockArray[1] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[1, currentColumn[1]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[1]++;
                        if (currentColumn[1] >= columnPoolSize)
                        {
                            currentColumn[1] = 0;
                        }
                    }
                    break;
                case 8:
                    if (HomeScript.FishLockArray[2] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[16, currentColumn[16]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[16]++;
                        if (currentColumn[16] >= columnPoolSize)
                        {
                            currentColumn[16] = 0;
                        }
                    }
                    break;
                case 9:
                    if (HomeScript.FishLockArray[3] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[17, currentColumn[17]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[17]++;
                        if (currentColumn[17] >= columnPoolSize)
                        {
                            currentColumn[17] = 0;
                        }
                    }
                    break;
                case 10:
                    if (HomeScript.FishLockArray[4] > 0)
                    {
                        spawnYPosition = Random.Range(-4.6f, 1.25f);
                        columns[18, currentColumn[18]].transform.position = new Vector2(11, spawnYPosition);
                        currentColumn[18]++;
                        if (currentColumn[18] >= columnPoolSize)
                        {
                            currentColumn[18] = 0;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Power-up roll of 0 to 11. Only 0 to 2 place anything, so most spawns add no
            // power-up.
            random = Random.Range(0, 12);
            // After power-up 1 or 2, Random.Range(3, 4) can only return 3, so the next spawn adds
            // none and Prepower drops to 3.
            if (Prepower == 1 || Prepower == 2)
            {
                random = Random.Range(3, 4);
            }
            // Two 0 rolls in a row become 1 or 2 instead, which then forces an empty spawn next.
            if (random == Prepower && Prepower == 0)
            {
                random = Random.Range(1, 3);
            }
            Prepower = random;
            switch (random)
            {
                case 0:
                    // Type 2 needs no coin booster and a positive PowerUpInd[0]. All three
                    // power-ups spawn at x 5.
                    if (!ball.IsCoinBoaster && HomeScript.PowerUpInd[0] > 0)
                    {
                        spawnYPosition = Random.Range(-3.5f, 4f);
                        columns[2, currentColumn[2]].transform.position = new Vector2(5, spawnYPosition);
                        currentColumn[2]++;
                        if (currentColumn[2] >= columnPoolSize)
                        {
                            currentColumn[2] = 0;
                        }
                    }
                    break;
                case 1:
                    // Types 3 and 4 also need ball.IsShield and ball.Isvisible both false.
                    if (!ball.IsShield && !ball.Isvisible && HomeScript.PowerUpInd[1] > 0)
                    {
                        spawnYPosition = Random.Range(-5f, 0);
                        columns[3, currentColumn[3]].transform.position = new Vector2(5, spawnYPosition);
                        currentColumn[3]++;
                        if (currentColumn[3] >= columnPoolSize)
                        {
                            currentColumn[3] = 0;
                        }
                    }
                    break;
                case 2:
                    if (!ball.IsShield && !ball.Isvisible && HomeScript.PowerUpInd[2] > 0)
                    {
                        spawnYPosition = Random.Range(-3.5f, 4f);
                        columns[4, currentColumn[4]].transform.position = new Vector2(5, spawnYPosition);
                        currentColumn[4]++;
                        if (currentColumn[4] >= columnPoolSize)
                        {
                            currentColumn[4] = 0;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
