/*
 * Drives the polishing cloth spawned by Shineroom: tapping it starts dragging toward the pointer
 * with a looping sound, and each hidden star it passes over is revealed and counted. After four
 * stars it hides itself, stops the sound and shows btnNext, which loads CopterLogo.
 */
using UnityEngine;

public class Shiner : MonoBehaviour {
		public Camera cam;
		private float maxWidth;
		private float maxHeight;
		private int stars;
		private int drag;

		// Use this for initialization
		void Start () {
				stars = 0;
				drag = 0;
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

				if (drag == 1) {
						// Started again only once the clip has ended, not every frame.
						if (!audio.isPlaying) {
								audio.Play();
						}
						Vector3 targetPos = cam.ScreenToWorldPoint (Input.mousePosition);
						Vector3 destination = new Vector3 (targetPos.x, targetPos.y, 0.0f);
			
						float clampWidth = Mathf.Clamp (destination.x, -maxWidth, maxWidth);
						float clampHeight = Mathf.Clamp (destination.y, -maxHeight, maxHeight);
						destination = new Vector3 (clampWidth, clampHeight, destination.z);
			
						transform.position = Vector3.MoveTowards (transform.position, destination, Time.deltaTime * 30);
				}
				// Stays true on every later frame, so drag is reset to zero each frame and the
				// hidden cloth stops following the pointer.
				if (stars == 4) {
						GameObject.Find ("btnNext").renderer.enabled = true;
						transform.renderer.enabled=false;
						audio.Stop();
						drag=0;
				}
		
		
				if (Input.GetMouseButtonDown (0)) {
						Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
						RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
			
						if (hit) {
								if (hit.transform.name.Equals ("btnNext")) {
										Application.LoadLevel ("CopterLogo");
								} else if (hit.transform.name.Equals ("Shiner(Clone)")) {
										drag = 1;
				}
			
						}
		}
	}

		void OnTriggerEnter2D(Collider2D col)
		{
				Debug.Log (col.transform.tag);
				// Only a still-hidden star counts, so passing over the same star again cannot
				// raise stars twice.
				if (col.transform.tag.Equals("star") && !col.transform.renderer.enabled) {
						col.renderer.enabled=true;
						stars++;
				}
		}
}
