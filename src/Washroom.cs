/*
 * Runs the washing scene as a sequence of tool buttons gated by intControl: blower, then soap,
 * then sponge or shower, then towel. Each tap destroys the button, hides its hint animation where
 * it has one and spawns the matching controls prefab; the spawned tools reveal the next hint when
 * they finish. Once btnNext becomes visible, fireworks appear about once a second with a sound on
 * the first burst, and btnNext loads CopterShine.
 */
using UnityEngine;

public class Washroom : MonoBehaviour {

		/// <summary>
		/// The index order is blower 0, sponge 1, soap 2, shower 3, towel 4, which differs from the
		/// order in which the tools are used.
		/// </summary>
		public GameObject[] controls;
		public GameObject firework;
		private float fireworktime;
		private int intControl;
		private int intPlast;
		private int ifSuccess;
		private AudioSource[] sounds;
		private AudioSource fireworkSound;
		private AudioSource selectionSound;
		private AudioSource successSound;
		public Sprite Bus_sprite;

		// Use this for initialization
	void Start () {
				if(PlayerPrefs.GetString("Copter").Equals("2")){
						GameObject.Find ("Copter").GetComponent<SpriteRenderer> ().sprite = Bus_sprite;
				}
				intControl = 0;
				intPlast = 0;
				fireworktime = 0;
				ifSuccess = 0;
				sounds=GetComponents<AudioSource> ();
				fireworkSound = sounds [0];
				// Needs at least two AudioSources on this object: the first is the firework sound
				// and the second is the selection click.
				selectionSound = sounds [1];
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetMouseButtonDown(0))
		{
			
			Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
				RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
				
				if (hit) {

					if(hit.transform.name.Equals("btn-blower") && intControl==0)
					{
						selectionSound.Play ();
						Destroy (hit.transform.gameObject);
						GameObject.Find ("bloweranim").renderer.enabled=false;
						Instantiate (controls[0],hit.transform.position,Quaternion.identity);
						intControl=1;
					}
					else if(hit.transform.name.Equals("btn-soap") && intControl==1)
					{
						selectionSound.Play ();
						Destroy (hit.transform.gameObject);
						GameObject.Find ("soapAnim").renderer.enabled=false;
						Instantiate (controls[2],hit.transform.position,Quaternion.identity);
						intControl=2;
					}
					else if(hit.transform.name.Equals("btnSpongAnim") && intControl==2)
					{
						selectionSound.Play ();
						Destroy (hit.transform.gameObject);
						// intControl stays at 2 here, so the shower button remains available after
						// the sponge is picked.
						Instantiate (controls[1],hit.transform.position,Quaternion.identity);
					}
					else if(hit.transform.name.Equals("btn-shower") && intControl==2)
					{
						selectionSound.Play ();
						Destroy (hit.transform.gameObject);
						GameObject.Find ("showerAnim").renderer.enabled=false;
						// Spawned at the prefab's own position rather than at the tapped button's
						// position.
						Instantiate (controls[3],controls[3].transform.position,Quaternion.identity);
						intControl=3;
						PlayerPrefs.SetInt("drops",0);
						// Resets the counters that selfDestruct uses: drops counts drop hits, and
						// Jhag starts at dirt stage 10, the stage the sponge leaves visible.
						PlayerPrefs.SetInt("Jhag",10);
					}
					else if(hit.transform.name.Equals("btn-towel") && intControl==3)
					{
						selectionSound.Play ();
						Destroy (hit.transform.gameObject);
						GameObject.Find ("towelAnim").renderer.enabled=false;
						Instantiate (controls[4],hit.transform.position,Quaternion.identity);
						intControl=4;
					}
					else if(hit.transform.name.Equals("btnNext"))
					{
						Application.LoadLevel("CopterShine");
					}
				}
		}
		if(GameObject.Find ("btnNext").renderer.enabled)
		{
				fireworktime+=Time.deltaTime;
				if(fireworktime>1)
				{	
						if(ifSuccess==0)
						{
								fireworkSound.Play();
								ifSuccess=1;
						}

						Vector3 firePos = Camera.main.ScreenToWorldPoint (new Vector3(Random.Range(0,Screen.width),Random.Range(0,Screen.height),Camera.main.farClipPlane/2));
						GameObject fire = (GameObject)Instantiate(firework,firePos,Quaternion.identity);
						fire.renderer.sortingLayerName="controls";
						fireworktime=0;
				}
		}

	}
}
