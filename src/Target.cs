/*
 * Steers a group of chasing agents toward the player's fish and resets them to their starting
 * spots. Start freezes every agent, records the local position of its matching entry in
 * DogFishArray and looks up the fish. While IsOnce is false, Update sets every Seek target to the
 * fish and releases the agents, but only when the fish is low and unprotected. Otherwise it points
 * them at a fixed point. The three public reset methods retarget, freeze, or fully restore the
 * agents. The AgentSeek, AgentSteer and DogFishArray arrays are matched by index.
 */
using UnityEngine;
using Steer2D;


/// <summary>
/// Target for agents to move towards to.
/// </summary>
public class Target : MonoBehaviour
{
    public Seek[] AgentSeek;
    public SteeringAgent[] AgentSteer;
    public bool IsOnce = true;
    private GameObject Fish;
    public GameObject[] DogFishArray;
    /// <summary>
    /// Holds one slot per agent, so AgentSteer may have at most 13 entries. Awake shrinks this to 5
    /// for objects named with "FlyTrap".
    /// </summary>
    Vector3[] InitialPosition = new Vector3[13];

    void Awake()
    {
        IsOnce = true;
        // Awake runs before Start, so this resize happens before Start fills the array.
        if (gameObject.name.Contains("FlyTrap"))
        {
            InitialPosition = new Vector3[5];
        }
    }
    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        for (int i = 0; i < AgentSteer.Length; i++)
        {
            if (AgentSteer[i] != null)
            {
                AgentSteer[i].StopMotion = true;
                // DogFishArray needs an entry at every index where AgentSteer is not null.
                // Otherwise this lookup throws.
                InitialPosition[i] = DogFishArray[i].transform.localPosition;
            }
        }
       // Picks the fish at index levelstart.count. This throws if no object named "BallCollider"
       // exists.
       Fish = GameObject.Find("BallCollider").GetComponent<SimpleInfo>().Fishes[levelstart.count].gameObject;
    }

    /// <summary>
    /// To Reset the Method
    /// </summary>
    /// <param name="position"></param>
    public void ResetMethod(Vector3 position)
    {
        for (int i = 0; i < AgentSeek.Length; i++)
        {
            if (AgentSeek[i] != null)
            {
                AgentSeek[i].TargetPoint = position;
            }
        }
    }
    public void ResetMotion()
    {
     
        for (int i = 0; i < AgentSteer.Length; i++)
        {
            if (AgentSteer[i] != null)
            {
                AgentSteer[i].StopMotion = true;
            }
        }
    }
    /// <summary>
    /// Reset Method if Crossed Without Touch
    /// </summary>
    /// <param name="position"></param>
    public void ResetMethodIfCrossedWithoutTouch(Vector3 position)
    {
        // Setting IsOnce true halts the chasing logic in Update.
        IsOnce = true;
        for (int i = 0; i < AgentSeek.Length; i++)
        {
            if (AgentSeek[i] != null)
            {
                AgentSeek[i].TargetPoint = position;
            }
        }
        for (int i = 0; i < AgentSteer.Length; i++)
        {
            if (AgentSteer[i] != null)
            {
                AgentSteer[i].StopMotion = true;
                // Restores the positions recorded in Start, putting each agent back where it
                // began.
                DogFishArray[i].transform.localPosition = InitialPosition[i];
            }
        }

    }
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        if (!IsOnce)
        {
            // Example: a fish at local y 1.2 with no shield or invisibility, and the game still
            // running, gets chased. At y 2.0 the agents head for the fixed point instead.
            if (Fish.transform.localPosition.y < 1.6f && !ball.Isvisible && !ball.IsShield && !levelstart.isgameover)
            {
                ResetMethod(Fish.transform.position);
                for (int i = 0; i < AgentSteer.Length; i++)
                {
                    if (AgentSteer[i] != null)
                    {
                        AgentSteer[i].StopMotion = false;
                    }
                }
            }
            else
            {
                // Agents retarget here every frame while the chase condition fails. They stay
                // moving because StopMotion is not set.
                Vector3 target = new Vector3(-13.5f, -3f, 0);
                ResetMethod(target);
            }
        }
    }
}
