using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Indicates that a mesh has been merged. This is a placeholder that allows us to
    /// track the merged mesh filters.
    /// </summary>
    public class MergedMesh : MonoBehaviour
    {
        /// <summary>
        /// Instance IDs of the mesh filters merged into this object
        /// </summary>
        public int[] MeshFilterIDs = null;
    }
}
