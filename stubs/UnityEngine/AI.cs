// Stand-in for Unity's navigation: the navmesh is the ground plane y = 0, and an agent walks
// straight to its destination, then has no path. A path is ready as soon as it is asked for, so
// none is ever pending.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0, sourcePosition.z) };
            return System.Math.Abs(sourcePosition.y) <= maxDistance;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3 destination;
        public bool hasPath { get; private set; }
        public bool pathPending { get { return false; } }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        void Update()
        {
            if (!hasPath) return;
            Vector3 way = destination - transform.position;
            float step = speed * Time.deltaTime;
            hasPath = way.magnitude > step;
            transform.position = hasPath ? transform.position + way * (step / way.magnitude) : destination;
        }
    }
}
