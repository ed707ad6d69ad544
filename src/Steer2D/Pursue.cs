using UnityEngine;

namespace Steer2D
{
    public class Pursue : SteeringBehaviour
    {
        // Required fields:
        public SteeringAgent TargetAgent;

        // Desired velocit method
        public override Vector2 GetVelocity()
        {
            // Aims where the target will be: 4 units from a target with MaxVelocity 2 looks 2 s
            // along its current velocity.
            float predictionTime = Vector3.Distance(transform.position, TargetAgent.transform.position) / TargetAgent.MaxVelocity;  // Longer distance, longer to predict, slower target, longer prediction
            Vector2 targetPrediction = TargetAgent.transform.position + ((Vector3)TargetAgent.CurrentVelocity * predictionTime);

            return (targetPrediction - (Vector2)transform.position).normalized * agent.MaxVelocity - agent.CurrentVelocity;
        }
    }
}
