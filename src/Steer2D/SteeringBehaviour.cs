using UnityEngine;

namespace Steer2D
{
    public abstract class SteeringBehaviour : MonoBehaviour
    {
        // The agent on this object, whose velocity the behaviour steers
        protected SteeringAgent agent
        {
            get { return GetComponent<SteeringAgent>(); }
        }

        // Desired change of velocity, per second
        public abstract Vector2 GetVelocity();
    }
}
