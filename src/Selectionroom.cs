using UnityEngine;

/// <summary>
/// Vehicle picker scene; the tapped vehicle's last name character is saved as the chosen vehicle.
/// </summary>
public class Selectionroom : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	if(Input.GetMouseButtonDown(0))
		{
			Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
				
				if (hit) {
					string colliderName = hit.transform.name;
					audio.Play();
					// "Copter2" stores "2", which the wash, shine and logo scenes read as the bus.
					PlayerPrefs.SetString("Copter",colliderName.Substring(colliderName.Length-1));
					Application.LoadLevel("CopterWash");
				}
		}
	}
}
