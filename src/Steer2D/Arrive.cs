/*
 * Produces a steering force toward TargetPoint. Desired velocity is full MaxVelocity outside
 * SlowRadius, shrinks linearly inside it and is zero within StopRadius, and the result is desired
 * minus current velocity.
 */
using UnityEngine;

namespace Steer2D
{
    public class Arrive : SteeringBehaviour
    {
        // Gizmos
        public bool DrawGizmos;

        // Required fields:
        public Vector2 TargetPoint = Vector2.zero;
        public float SlowRadius = 1f;
        public float StopRadius = 0.2f;

        // Desired velocity method
        public override Vector2 GetVelocity()
        {
            // Direction
            float distance = Vector3.Distance(transform.position, TargetPoint);
            Vector2 dir = (TargetPoint - (Vector2)transform.position).normalized;

            // Example: radii 1 and 0.2 at distance 0.6 give (0.6 - 0.2) / 0.8, which is half of
            // MaxVelocity.
            if (distance < StopRadius)
                dir = Vector2.zero;
            else if (distance < SlowRadius)
                dir = dir * agent.MaxVelocity * ((distance - StopRadius) / (SlowRadius - StopRadius));
            else
                dir *= agent.MaxVelocity;

            // Inside StopRadius this becomes minus the current velocity, which is a braking force.
            return (dir) - agent.CurrentVelocity;
        }

        // Draw the target point
        private void OnDrawGizmos()
        {
            if (DrawGizmos)
            {
                Gizmos.color = Color.blue;
                Gizmos.DrawWireSphere(TargetPoint, SlowRadius);
                Gizmos.color = Color.red;  // Red circle when the target is reached
                Gizmos.DrawWireSphere(TargetPoint, StopRadius);
            }
        }
    }
}
