/*
 * Pushes the agent straight away from TargetPoint at MaxVelocity while it is closer than
 * FleeRadius, and returns zero otherwise. The force is the negated seek correction.
 */
using UnityEngine;

namespace Steer2D
{
    public class Flee : SteeringBehaviour
    {
        // Gizmos
        public bool DrawGizmos;

        // Required fields:
        public Vector2 TargetPoint = Vector2.zero;
        public float FleeRadius = 1f;

        // Desired velocity method
        public override Vector2 GetVelocity()
        {
            float distance = Vector3.Distance(transform.position, TargetPoint);

            if (distance < FleeRadius)
                return -((TargetPoint - (Vector2)transform.position).normalized * agent.MaxVelocity - agent.CurrentVelocity);
            else
                return Vector2.zero;
        }

        // Draw the target point
        private void OnDrawGizmos()
        {
            if (DrawGizmos)
            {
                Gizmos.color = Color.blue;
                // The blue circle marks the radius inside which fleeing is active.
                Gizmos.DrawWireSphere(TargetPoint, FleeRadius);
            }
        }
    }
}
