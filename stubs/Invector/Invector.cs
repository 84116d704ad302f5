// Stand-in for the Invector third person templates: the components and types that the scripts
// hold, with the values they read. There is no character to animate.
using UnityEngine;

namespace Invector
{
    public class vCharacter : MonoBehaviour { }
    public class v_AIController : vCharacter { }
    public class Damage { }
}

namespace Invector.CharacterController
{
    public class vThirdPersonController : vCharacter
    {
        public float currentHealth = 100;
    }

    public class v3rdPersonCamera : MonoBehaviour
    {
        public bool lockCamera;
    }
}

namespace Invector.ItemManager
{
    public class vItem { }
    public class vItemSlot : MonoBehaviour { }
}
