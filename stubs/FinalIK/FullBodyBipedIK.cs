// Stand-in for Final IK (RootMotion.FinalIK): the full-body solver is a component that is switched
// on and off; there is no skeleton to solve.
namespace RootMotion.FinalIK
{
    public class FullBodyBipedIK : UnityEngine.MonoBehaviour { }
}
