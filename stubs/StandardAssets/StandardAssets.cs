// Stand-in for Unity's Standard Assets: the AI character walks its NavMeshAgent to its target, the
// touch pad says whether it is held (the host sets it), and virtual input keeps its axes by name.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class AICharacterControl : MonoBehaviour
    {
        public Transform target;

        void Update()
        {
            if (target != null) GetComponent<NavMeshAgent>().SetDestination(target.position);
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public class TouchPad : MonoBehaviour
    {
        public static bool istouched;
    }

    public abstract class VirtualInput
    {
        protected readonly HashSet<string> virtualAxes = new HashSet<string>();
        public void UnRegisterVirtualAxis(string name) { virtualAxes.Remove(name); }
    }
}
