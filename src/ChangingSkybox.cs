using UnityEngine;

public class ChangingSkybox : MonoBehaviour {
	public Material mat1;
	public Material mat2;
	// Use this for initialization
	void Start () {
		// The skybox is global render state, so this sets the sky for the whole scene.
		RenderSettings.skybox = mat2;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
