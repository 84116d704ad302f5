/*
 * Demo input for a minimap: a Fire1 press raycasts from the mouse and adds an item at the hit
 * point, and H plays the minimap's hit effect.
 */
using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour
{
    private bl_MMExampleManager exampler;
    private bl_MiniMap MiniMap;

	// Use this for initialization
	void Start ()
    {
        exampler = GetComponent<bl_MMExampleManager>();
        // Read once in Start; if no minimap is active then, Update does nothing for the rest of
        // the object's life.
        MiniMap = exampler.GetActiveMiniMap;
	}

	// Update is called once per frame
	void Update ()
    {
        if (MiniMap == null)
        {
            return;
        }
        if(Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }

        if(Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();
        }
	}

    void CreateItem()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // A click that hits no collider adds nothing.
        if (Physics.Raycast(ray, out hit))
        {
            Debug.DrawLine(ray.origin, hit.point, Color.red);
            bl_MMItemInfo info = new bl_MMItemInfo(hit.point);
            MiniMap.CreateNewItem(info);
        }
    }
}
