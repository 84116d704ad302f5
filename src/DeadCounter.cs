/*
 * When this object is disabled, adds value to Points.counter and shrinks its minimap item to zero
 * size. map is looked up among the children on every enable.
 */
using UnityEngine;

public class DeadCounter : MonoBehaviour
{
    public int value;
    public bl_MiniMapItem map;

    private void OnEnable()
    {
        map = GetComponentInChildren<bl_MiniMapItem>();
    }

    void Start()
    {
    }

    void Update()
    {
    }

    private void OnDisable()
    {
        Points.counter += value;
        map.OffScreenSize = 0;
        map.Size = 0;
    }
}
