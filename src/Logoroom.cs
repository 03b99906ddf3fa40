/*
 * Runs the logo-choice screen: tapping a logo button stores its number in player preferences and
 * shows only that logo, and btnNext loads Gameover. A stored Copter value of "2" swaps the Copter
 * sprite.
 */
using UnityEngine;

public class Logoroom : MonoBehaviour {
		public Sprite Bus_sprite;
	// Use this for initialization
	void Start () {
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
					if(hit.transform.name.Equals("btnNext"))
					{
						Application.LoadLevel("Gameover");
					}
					else
					{
						string colliderName = hit.transform.name;
						audio.Play();
						// Every other hit is treated as a logo button whose name ends in a digit:
						// a name ending in 3 stores "3" and leaves only logo3 of logo1 to logo6
						// visible, while a non-digit ending makes int.Parse throw.
						PlayerPrefs.SetString("Logo",colliderName.Substring(colliderName.Length-1));
						for(int intLogo=1;intLogo<7;intLogo++)
						{
							if(intLogo==int.Parse(colliderName.Substring(colliderName.Length-1)))
							{
								GameObject.Find ("logo"+intLogo).renderer.enabled=true;
							}
							else
							{
								GameObject.Find ("logo"+intLogo).renderer.enabled=false;
							}
						}
						
						GameObject.Find("btnNext").renderer.enabled=true;
					}
				}
		}
	}
}
