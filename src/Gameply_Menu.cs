/*
 * Sets up a gameplay scene from saved choices. It applies the chosen vehicle material to two
 * renderers and sets the music volume from the Sound preference. It turns on only the selected
 * level object and sets the static checkpoint count that other scripts read. Levels 1 to 4 get 2
 * checkpoints and levels 5 to 10 get 3. The count is saved under ChkPoint and shown in the ring
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gameply_Menu : MonoBehaviour {

	public GameObject[] Level;
	public GameObject bg_sound;
	public static int levelCheckpoints;
	public Text ringtext;
	public static int checkpointval;
	public Material[] veh_mat;
	Material[] mats;
	Material[] mats2;
	public GameObject vehicle;
	public GameObject vechile2;
	public GameObject vechile3;
	// Use this for initialization
	void Start ()
	{
		int c = PlayerPrefs.GetInt ("VehicleSelection");
		// Renderer.materials returns a copy, so each array is edited and then assigned back for
		// the change to show.
		mats=vechile2.GetComponent<Renderer> ().materials;
		mats2=vechile3.GetComponent<Renderer> ().materials;	
		mats [0] = veh_mat [c];
		mats2 [0] = veh_mat [c];
		vechile2.GetComponent<Renderer> ().materials = mats;
		vechile3.GetComponent<Renderer> ().materials = mats2;
	
		print ("abcdef");
		if(PlayerPrefs.GetInt("Sound")==0)
		{
			bg_sound.GetComponent<AudioSource>().volume = 0;
		}
		else
		{
			bg_sound.GetComponent<AudioSource>().volume = 1;
		}

		print ("Haramda :" + level_selection.levelselected);

		for (int i = 0; i < Level.Length; i++) {
			Level [i].SetActive (false);		
		}
		// levelselected counts from 1, so level 3 turns on Level[2].
		Level [level_selection.levelselected - 1].SetActive (true);

		if (level_selection.levelselected == 1 || level_selection.levelselected == 2 || level_selection.levelselected == 3 || level_selection.levelselected == 4) {
			levelCheckpoints = 2;
			checkpointval = 2;
		}

		if (level_selection.levelselected == 5 || level_selection.levelselected == 6 || level_selection.levelselected == 7 || level_selection.levelselected == 8 || level_selection.levelselected == 9 || level_selection.levelselected == 10) {
			levelCheckpoints = 3;
			checkpointval = 3;
		}
		// Any level outside 1 to 10 keeps the static values from the previous scene.
		PlayerPrefs.SetInt ("ChkPoint", checkpointval);
		ringtext.text = levelCheckpoints.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
