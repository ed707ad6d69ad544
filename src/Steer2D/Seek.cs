/*
 * Returns a correction from current velocity toward full-speed motion straight at TargetPoint,
 * with no slowing near it.
 */
using UnityEngine;

namespace Steer2D
{
    public class Seek : SteeringBehaviour
    {
        // Required fields:
        public Vector2 TargetPoint = Vector2.zero;


        // Desired velocity method
        public override Vector2 GetVelocity()
        {
            return (TargetPoint - (Vector2)transform.position).normalized * agent.MaxVelocity - agent.CurrentVelocity;
        }
    }
}
