using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.MeshMerge
{
    /// <summary>
    /// Contains the meshes and transformations for a material
    /// </summary>
    public class MaterialMeshes
    {
        /// <summary>
        /// Material that the meshes reference
        /// </summary>
        public Material Material = null;

        /// <summary>
        /// Mesh filters associated with the material
        /// </summary>
        public List<MeshFilter> MeshFilters = new List<MeshFilter>();

        /// <summary>
        /// Meshes associated with the material
        /// </summary>
        public List<Mesh> Meshes = new List<Mesh>();

        /// <summary>
        /// Transformations for each mesh
        /// </summary>
        public List<Matrix4x4> Transform = new List<Matrix4x4>();
    }
}
