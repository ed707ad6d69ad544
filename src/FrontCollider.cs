/*
 * Reacts to objects entering the front trigger. Birds near the current fish play an eating sound
 * and animation, DogFish parts clear IsOnce on their Target, and hanging or boat hazards fire the
 * arrow sequence that matches their index.
 */
using UnityEngine;

public class FrontCollider : MonoBehaviour 
{
    GameObject Fish;
    float Distance;
	void Start()
    {
        // The fish is looked up once by levelstart.count + 1, so an object with that name must
        // exist when this starts.
        Fish = GameObject.Find("FishParent" + (levelstart.count + 1)).gameObject;
    }

	void OnTriggerEnter2D(Collider2D col)
	{
        if (levelstart.isgameover) return;

		if(col.gameObject.tag != "Player")
        {
            if (col.gameObject.tag.Contains("BirdMouth"))
            {
                // Only birds within 6 units of the fish react. The animation sits on the collider
                // itself or on its child.
                Distance = Vector2.Distance(col.gameObject.transform.position, Fish.transform.position);
                
                if (Distance < 6)
                {
                    SoundManager.Instance.Bird_1_SoundPlay();
                    if (col.transform.name.Contains("Animation"))
                    {
                        col.GetComponent<Animation>().Play("EatingBird");
                    }
                    else if (col.transform.name.Contains("Bird_1"))
                    {
                        col.transform.Find("Animation").gameObject.GetComponent<Animation>().Play("EatingBird");
                    }

                }
            }

            if (col.gameObject.tag.Contains("Bird_2"))
            {
                Distance = Vector2.Distance(col.gameObject.transform.position, Fish.transform.position);
                if (Distance < 6)
                {
                    SoundManager.Instance.Bird_2_SoundPlay();
                    if (col.transform.name.Contains("Eating"))
                    {
                        col.GetComponent<Animation>().Play("EatingBird2");

                    }
                    else if (col.transform.name.Contains("Bird_2"))
                    {
                        col.transform.Find("Eating").gameObject.GetComponent<Animation>().Play("EatingBird2");

                    }

                }
            }

            if(col.gameObject.name.Contains("DogFish_1"))
            {
                // Body colliders sit one level deeper, so their Target is three parents up instead
                // of two.
                if (col.gameObject.name.Contains("fish_body") || col.gameObject.name.Contains("fish_bodyOpen"))
                {
                    col.transform.parent.transform.parent.transform.parent.GetComponent<Target>().IsOnce = false;
                }
                else
                {
                    col.transform.parent.transform.parent.GetComponent<Target>().IsOnce = false;
                }
            }

            if (col.gameObject.name=="Hanged" ||col.gameObject.name=="BoatDie")
			{
                // Skipped while the ball is invisible or shielded, or once Gameover is nonzero.
                if (!ball.Isvisible && !ball.IsShield && ontouch.Gameover == 0)
				{
                    string parentName = col.transform.parent.name;
                    string[] parts = parentName.Split('_');
                    // The parent name needs an integer after its first underscore, so "Name_3"
                    // gives 3; otherwise int.Parse throws. That index selects Teer_3 and
                    // ArrowStand_3.
                    int index=int.Parse(parts[1]);
                    col.transform.parent.Find("Character/Gun").GetComponent<Animation>().Play("GunRotation");
                    col.transform.root.Find("Teer/Teer_" + index + "/Teer").gameObject.SetActive(true);
                    col.transform.root.Find("Teer/Teer_" + index + "/Teer").GetComponent<Animation>().Play("ArrowAnimation");
                    GameObject.Find("gameplay/ArrowStand/ArrowStand_" + index).GetComponent<Animation>().Play("ArrowSand");
				}
			}
		}
	}
}
