/*
 * On start, resets this object to its local origin and moves its children CutFish/Back and
 * CutFish/Front along separate local splines over 1.5 seconds with an ease-out, each turning to
 * face its path in 2D.
 */
using UnityEngine;

public class test : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        transform.localPosition = new Vector3(0, 0, 0);
        // LeanTween treats the first and last spline points as control points, so each piece
        // travels from the second point to the fifth.
        var path = new Vector3[]
        {
            new Vector3(-0.4f, 0f, 0f),
            new Vector3(-0.42f, 0.37f, 0f),
            new Vector3(-0.11f, -6.37f, 0f),
            new Vector3(-0.02f, -6.15f, 0f),
            new Vector3(0.07f, -6.30f, 0f),
            new Vector3(0.07f, -6.30f, 0f),
        };
        var path1 = new Vector3[]
        {
            new Vector3(-0f, 0f, 0f),
            new Vector3(-0.42f, 0.37f, 0f),
            new Vector3(1.09f, -6.18f, 0f),
            new Vector3(1.15f, -5.96f, 0f),
            new Vector3(1.18f, -6.15f, 0f),
            new Vector3(1.18f, -6.15f, 0f),
        };
        LeanTween.moveSplineLocal(transform.Find("CutFish/Back").gameObject, path, 1.5f).setEase(LeanTweenType.easeOutQuad).setOrientToPath2d(true).setUseEstimatedTime(false);
        LeanTween.moveSplineLocal(transform.Find("CutFish/Front").gameObject, path1, 1.5f).setEase(LeanTweenType.easeOutQuad).setOrientToPath2d(true).setUseEstimatedTime(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
