using UnityEngine;
using UnityEngine.AI;

public class bl_RandomBot : MonoBehaviour {

    NavMeshAgent m_Agent;

    [SerializeField]
    private float Radius = 50;

    private NavMeshAgent Agent
    {
        get
        {
            if (m_Agent == null)
            {
                m_Agent = this.GetComponent<NavMeshAgent>();
            }
            return m_Agent;
        }
    }

    //used FixedUpdate for consistency
    void FixedUpdate()
    {
        // A new random destination is picked only when the agent has no path and none is pending,
        // so the bot wanders from target to target.
        if (!Agent.hasPath && !Agent.pathPending)
        {
            RandomBot();
        }
    }

    void RandomBot()
    {
        Vector3 pos = Random.insideUnitSphere * Radius;

        pos += transform.position;

        NavMeshHit hit = new NavMeshHit();

        // Searches up to 75 units from the random point for a navmesh position. Area mask 1 limits
        // the search to the first area.
        NavMesh.SamplePosition(pos, out hit, 75, 1);

        Vector3 newPos = hit.position;

        Agent.SetDestination(newPos);

    }
}
