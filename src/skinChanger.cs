/*
 * Gives this object's skinned mesh one of three materials, chosen by the level number saved under
 * SelectLevel. Start reads the preference once and assigns the material. Levels outside 0 to 15
 * keep the current material.
 */
using UnityEngine;

public class skinChanger : MonoBehaviour {
	/// <summary>
	/// Materials indexed 0 to 2. All three are used, so the array needs at least three entries.
	/// </summary>
	public Material[] skin;
	// Use this for initialization
	void Start () {
		// Levels 0, 4, 6, 10 and 13 use skin[0]. Levels 1, 3, 8, 11 and 14 use skin[1]. Levels 2,
		// 5, 7, 9, 12 and 15 use skin[2].
		switch( PlayerPrefs.GetInt("SelectLevel")){
		case 0:
				// Requires a SkinnedMeshRenderer on this same GameObject. Without one,
				// GetComponent returns null and the assignment throws.
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[0];
			break;
		case 1:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[1];
			break;
		case 2:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		case 3:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[1];
			break;
		case 4:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[0];
			break;
		case 5:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		case 6:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[0];
			break;
		case 7:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		case 8:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[1];
			break;
		case 9:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		case 10:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[0];
			break;
		case 11:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[1];
			break;
		case 12:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		case 13:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[0];
			break;
		case 14:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[1];
			break;
		case 15:
				gameObject.GetComponent<SkinnedMeshRenderer>().material = skin[2];
			break;
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
