using UnityEngine;

/// <summary>
/// Turns on the renderer of whatever it touches, revealing hidden sprites.
/// </summary>
public class Roller : MonoBehaviour {
		

		// Use this for initialization
		void Start () {
	
		}
	
	// Update is called once per frame
		void Update () {
	
		}

		void OnTriggerEnter2D(Collider2D col)
		{
				Debug.Log(col.transform.name);
				col.renderer.enabled=true;
		}
}
