using UnityEngine;

/// <summary>
/// Empty component; it has no behaviour beyond being attached.
/// </summary>
public class EquipSlot : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
