/*
 * Handles 2D trigger hits, ignoring all of them while either static flag on ball is true. A hit
 * from a "DogFish"-tagged object blocks further DogFish hits for 0.5 seconds, then calls
 * ResetMotion on the Target above it. A hit from an object named "Character" reads an index from
 * its parent's name and stops the gun, arrow and arrow-stand animations carrying that index.
 */
using UnityEngine;

public class BackCollider : MonoBehaviour
{
    /// <summary>
    /// Acts as a cooldown: while true, further DogFish hits are skipped until the delayed callback
    /// clears it.
    /// </summary>
    public bool SecondStopCollisionForSomeTime = false;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (ball.IsShield || ball.Isvisible)
            return;
        if (col.gameObject.tag.Contains("DogFish") && !SecondStopCollisionForSomeTime)
        {
            SecondStopCollisionForSomeTime = true;
            GameObject DogCol = col.gameObject;
            // Wait does nothing; the real work is in the completion callback, which runs after the
            // 0.5 second delay.
            LeanTween.delayedCall(0.5f, Wait).setOnComplete(() =>
            {
                SecondStopCollisionForSomeTime = false;
                // Unity objects destroyed during the delay compare equal to null, so this check
                // avoids a lookup on a removed fish.
                if (DogCol != null)
                {
                    // Body colliders sit one level deeper, so the Target is three parents up here
                    // instead of two.
                    if (DogCol.gameObject.name.Contains("fish_body") || DogCol.gameObject.name.Contains("fish_bodyOpen"))
                        DogCol.gameObject.transform.parent.parent.parent.GetComponent<Target>().ResetMotion();
                    else
                        DogCol.gameObject.transform.parent.parent.GetComponent<Target>().ResetMotion();
                }
            });
        }
        if (col.gameObject.name == "Character")
        {
            string parentName = col.transform.parent.name;
            string[] parts = parentName.Split('_');
            // A parent named "Stand_3" gives index 3; a name with no "_" part or a non-numeric
            // part makes int.Parse throw.
            int index = int.Parse(parts[1]);
            col.transform.parent.Find("Character/Gun").GetComponent<Animation>().Stop("GunRotation");
            col.transform.root.Find("Teer/Teer_" + index + "/Teer")
                .GetComponent<Animation>()
                .Stop("ArrowAnimation");
            GameObject.Find("gameplay/ArrowStand/ArrowStand_" + index).GetComponent<Animation>()
                .Stop("ArrowSand");
        }
    }

    private void Wait()
    {
    }
}
