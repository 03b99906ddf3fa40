/*
 * Drives the tissue, which always follows the pointer within the screen. Each trigger contact with
 * the water object lowers its material alpha by 0.2. Once alpha falls below 0.1, the water and the
 * tissue are destroyed, and btnNext is shown with its collider enabled.
 */
using UnityEngine;

public class Tissue : MonoBehaviour {
		public Camera cam;
		private float maxWidth;
		private float maxHeight;
		private Color color;

		// Use this for initialization
		void Start () {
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
		}

		void OnTriggerEnter2D(Collider2D col)
		{
		if(col.transform.name.Equals("water"))
				{
						color=col.renderer.material.color;
						color.a-=0.2f;
						col.renderer.material.color=color;
						
						// From full opacity, alpha goes 1.0, 0.8, 0.6, 0.4, 0.2 and then near
						// zero, so the fifth contact finishes the step.
						if(col.renderer.material.color.a<0.1)
						{
								Destroy(col.gameObject);
								Destroy (transform.gameObject);
								GameObject.Find("btnNext").renderer.enabled=true;
								// Enabling the collider is what lets the btnNext raycast in
								// Washroom register taps on it.
								GameObject.Find("btnNext").collider2D.enabled=true;
						}
				}
		}
}
