using UnityEngine;

namespace Steer2D
{
    public class SteeringAgent : MonoBehaviour
    {
        public float MaxVelocity = 3f;
        public Vector2 CurrentVelocity = Vector2.zero;
        // While set, the agent stands still with no velocity
        public bool StopMotion = false;

        void Update()
        {
            if (StopMotion)
            {
                CurrentVelocity = Vector2.zero;
                return;
            }

            // Each behaviour on this object adds its steering over the frame's time
            foreach (SteeringBehaviour behaviour in GetComponents<SteeringBehaviour>())
                CurrentVelocity += behaviour.GetVelocity() * Time.deltaTime;

            if (CurrentVelocity.magnitude > MaxVelocity)
                CurrentVelocity = CurrentVelocity.normalized * MaxVelocity;

            transform.position += (Vector3)(CurrentVelocity * Time.deltaTime);
        }
    }
}
