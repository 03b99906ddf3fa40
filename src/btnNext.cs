using UnityEngine;

/// <summary>
/// Plays a click sound when btnNext is tapped; scene changes are handled elsewhere.
/// </summary>
public class btnNext : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}
	
	// Update is called once per frame
		void Update () {
		if (Input.GetMouseButtonDown (0)) {
						Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
						RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
			
						if (hit) {
								if (hit.transform.name.Equals ("btnNext")) {
										// The object holding this script needs an AudioSource.
										audio.Play ();
								}
					
						}
				}
	}
}
