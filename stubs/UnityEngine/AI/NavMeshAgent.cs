// Stand-in for UnityEngine.AI.NavMeshAgent: moves straight toward its destination at its speed (no nav mesh).
namespace UnityEngine.AI
{
    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0,
    }

    public class NavMeshAgent : Behaviour
    {
        Vector3 m_destination;
        bool hasDestination;

        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120;
        public bool isStopped { get; set; }
        public ObstacleAvoidanceType obstacleAvoidanceType { get; set; }

        public Vector3 destination
        {
            get { return hasDestination ? m_destination : transform.position; }
            set { SetDestination(value); }
        }

        public bool SetDestination(Vector3 target)
        {
            m_destination = target;
            hasDestination = true;
            return true;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            hasDestination = false;
            return true;
        }

        public void Resume() => isStopped = false;

        void Update()
        {
            if (!hasDestination || isStopped) return;
            Vector3 to = m_destination - transform.position;
            float step = speed * Time.deltaTime, dist = to.magnitude;
            if (dist <= step)
            {
                transform.position = m_destination;
                hasDestination = false;
                return;
            }
            transform.position = transform.position + to / dist * step;
            // Turns the agent to face its motion at once, while Unity's agent turns at most
            // angularSpeed degrees a second and accelerates; this stub ignores both.
            if (to.x != 0 || to.z != 0) transform.rotation = Quaternion.LookRotation(new Vector3(to.x, 0, to.z));
        }
    }
}
