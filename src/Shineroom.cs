/*
 * Runs the shine scene: tapping btnShiner replaces it with the shiner prefab at the same spot, and
 * btnNext loads CopterLogo. Once btnNext is visible, a firework spawns at a random on-screen point
 * about once a second.
 */
using UnityEngine;

public class Shineroom : MonoBehaviour {
		public GameObject firework;
		private float fireworktime;
		public Sprite Bus_sprite;
		public GameObject shiner;
	// Use this for initialization
	void Start () {
				fireworktime = 0;
				if(PlayerPrefs.GetString("Copter").Equals("2")){
						GameObject.Find ("Copter").GetComponent<SpriteRenderer> ().sprite = Bus_sprite;
				}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			
			Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
				RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
				
				if (hit) {
					
					Debug.Log (hit.transform.name);
					if(hit.transform.name.Equals("btnShiner"))
					{
				
						// Destroy is deferred until the end of the frame, so hit.transform is
						// still usable on the next line.
						Destroy (hit.transform.gameObject);
						Instantiate (shiner,hit.transform.position,Quaternion.identity);
				
					}
					else if(hit.transform.name.Equals("btnNext"))
					{
						Application.LoadLevel("CopterLogo");
					}
				}
		}

			if(GameObject.Find ("btnNext").renderer.enabled)
			{
					fireworktime+=Time.deltaTime;
					if(fireworktime>1)
					{	
							// A depth of half the far clip plane gives ScreenToWorldPoint a
							// distance in front of the camera for the random screen point.
							Vector3 firePos = Camera.main.ScreenToWorldPoint (new Vector3(Random.Range(0,Screen.width),Random.Range(0,Screen.height),Camera.main.farClipPlane/2));
							GameObject fire = (GameObject)Instantiate(firework,firePos,Quaternion.identity);
							fire.renderer.sortingLayerName="controls";
							fireworktime=0;
					}
			}
	}
}
