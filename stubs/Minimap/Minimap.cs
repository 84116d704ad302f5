// Stand-in for the minimap plug-in: an item is a GameObject with a bl_MiniMapItem at its info's
// target or position; there is no map to draw. Compiled with the game, beside bl_MMItemInfo.
using System.Linq;
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public float Size = 12;
    public float OffScreenSize = 12;
}

public class bl_MiniMap : MonoBehaviour
{
    public GameObject CreateNewItem(bl_MMItemInfo item)
    {
        var go = new GameObject("MiniMapItem");
        go.transform.position = item.Target != null ? item.Target.position : item.Position;
        go.AddComponent<bl_MiniMapItem>().Size = item.Size;
        return go;
    }

    public void DoHitEffect() { Debug.Log("MiniMap: hit effect"); }
}

public class bl_MMExampleManager : MonoBehaviour
{
    public bl_MiniMap GetActiveMiniMap { get { return FindObjectsOfType<bl_MiniMap>().FirstOrDefault(); } }
}
