/*
 * Drives the tyre duster, which follows the pointer within the screen. Each contact with a
 * tdirt-tagged object fades it by 0.2 alpha and destroys it once alpha drops below 0.1. After two
 * such objects are removed, soapAnim is shown and the duster destroys itself.
 */
using UnityEngine;

public class TyreDuster : MonoBehaviour {
		public Camera cam;
		private float maxWidth;
		private float maxHeight;
		private Color color;
		private int intDirt;
		// Use this for initialization
		void Start () {
				intDirt=0;
				if (cam == null) {
						cam = Camera.main;
				}
		
				Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
				Vector3 worldCorner = cam.ScreenToWorldPoint (upperCorner);
		
				float objectWidth = renderer.bounds.extents.x;
				float objectHeight = renderer.bounds.extents.y;
		
				maxWidth = worldCorner.x - objectWidth;
				maxHeight = worldCorner.y - objectHeight;
		}
	
	// Update is called once per frame
		void Update () {
		
				Vector3 targetPos = cam.ScreenToWorldPoint (Input.mousePosition);
				Vector3 destination = new Vector3 (targetPos.x, targetPos.y, 0.0f);
		
				float clampWidth = Mathf.Clamp (destination.x, -maxWidth, maxWidth);
				float clampHeight = Mathf.Clamp (destination.y, -maxHeight, maxHeight);
				destination = new Vector3 (clampWidth, clampHeight, destination.z);
		
				transform.position = Vector3.MoveTowards (transform.position, destination, Time.deltaTime * 30);
	
				// Counts removed dirt objects, not contacts; with alpha starting at 1, each object
				// needs five contacts, so two objects need ten.
				if (intDirt == 2) {
						GameObject.Find ("soapAnim").renderer.enabled = true;
						Destroy (transform.gameObject);
				}
		}
	
		void OnTriggerEnter2D(Collider2D col)
		{
				if (col.transform.tag.Equals ("tdirt")) {
						color = col.renderer.material.color;
						color.a -= 0.2f;
						col.renderer.material.color = color;
						// Reads back the assigned colour so the threshold test uses the alpha that
						// was just lowered.
						if (col.renderer.material.color.a < 0.1) {
								Debug.Log ("Dirt int:" + intDirt);
								Destroy (col.gameObject);
								intDirt++;
						}
				}
		}
}
