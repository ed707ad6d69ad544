/*
 * Steers the agent away from the position TargetAgent is expected to reach, but only while the two
 * are closer than FleeRadius; farther away it returns zero.
 */
using UnityEngine;

namespace Steer2D
{
    public class Evade : SteeringBehaviour
    {
        // Gizmos
        public bool DrawGizmos;

        // Required fields:
        public SteeringAgent TargetAgent;
        public float FleeRadius = 1f;

        // Desired velocity method
        public override Vector2 GetVelocity()
        {
            float distance = Vector3.Distance(transform.position, TargetAgent.transform.position);

            if (distance < FleeRadius)
            {
                // Predict the point an agent will be
                float predictionTime = distance / TargetAgent.MaxVelocity;
                // The look-ahead is distance over the target's top speed: 2 units at MaxVelocity 4
                // projects its current velocity 0.5 seconds ahead.
                Vector2 targetPrediction = TargetAgent.transform.position + ((Vector3)TargetAgent.CurrentVelocity * predictionTime);

                // Negating the seek correction toward that point gives the flee force.
                return -((targetPrediction - (Vector2)transform.position).normalized * agent.MaxVelocity - agent.CurrentVelocity);
            }
            else
                return Vector2.zero;
        }

        // Draw the flee radius around the target agent
        private void OnDrawGizmos()
        {
            if (DrawGizmos)
            {
                Gizmos.color = Color.blue;
                Gizmos.DrawWireSphere(TargetAgent.transform.position, FleeRadius);
            }
        }
    }
}
