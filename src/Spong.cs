/*
 * Drives the sponge, which always follows the pointer. The objects named 1 to 10 are successive
 * dirt stages: Start shows stage 1, and each trigger contact with the object named 1 shows the
 * next stage and hides the previous one. After stage 10, the next contact removes the sponge,
 * hides mud and reveals showerAnim.
 */
using UnityEngine;

public class Spong : MonoBehaviour {

		public Camera cam;
		private float maxWidth;
		private float maxHeight;
		private int Jhag;
		// Use this for initialization
		void Start () {
				Jhag = 1;
				GameObject.Find (""+Jhag).renderer.enabled = true;
				// Jhag now names the next stage to show, one above the visible one.
				Jhag++;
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
			Debug.Log ("Jhag Collider: "+col.transform.name);
			if(col.transform.name.Equals("1")){
					// Example: with Jhag at 4, stage 4 is shown, stage 3 is hidden and Jhag
					// becomes 5.
					if (Jhag < 11) {
							GameObject.Find ("" + Jhag).renderer.enabled = true;
							GameObject.Find (""+(Jhag-1)).renderer.enabled=false;
							Jhag++;
					} else {
							 Destroy (transform.gameObject);
								GameObject.Find ("showerAnim").renderer.enabled = true;
								GameObject.Find ("mud").renderer.enabled=false;
					}
		

			}
	}
}
