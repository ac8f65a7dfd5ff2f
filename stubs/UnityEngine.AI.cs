// Stand-in of Unity's navigation (UnityEngine.AI). There is no navigation mesh here: every point is
// on it, and an agent only records its destination (no path finding, no movement).
namespace UnityEngine.AI
{
    public class NavMeshAgent : Component
    {
        public Vector3 destination { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition };
            return true;
        }
    }
}
