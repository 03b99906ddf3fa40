/*
 * Drives the shower head: once tapped it follows the pointer and, on every frame while dragged,
 * drops a water prefab at a randomly chosen drop-posN marker. The selfDestruct scripts on the
 * drops step the visible dirt level down. When the object named 1 becomes visible, the shower
 * removes itself and reveals towelAnim and water.
 */
using UnityEngine;

public class Shower : MonoBehaviour {
		public Camera cam;
		private float maxWidth;
		private float maxHeight;
		private int drop_pos;
		public GameObject drop;
		private int drag;

		// Use this for initialization
		void Start () {
				drag = 0;
				if (cam == null) {
						cam = Camera.main;
				}
		
				drop_pos = 1;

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
						Vector3 targetPos = cam.ScreenToWorldPoint (Input.mousePosition);
						Vector3 destination = new Vector3 (targetPos.x, targetPos.y, 0.0f);
			
						float clampWidth = Mathf.Clamp (destination.x, -maxWidth, maxWidth);
						float clampHeight = Mathf.Clamp (destination.y, -maxHeight, maxHeight);
						destination = new Vector3 (clampWidth, clampHeight, destination.z);
			
						transform.position = Vector3.MoveTowards (transform.position, destination, Time.deltaTime * 30);
				}

				// Integer Random.Range excludes its upper bound, so this picks drop-pos1 to
				// drop-pos19, and each of those markers must exist.
				drop_pos = Random.Range (1, 20);

				if(GameObject.Find("1").renderer.enabled)
				{
						Destroy(transform.gameObject);
						GameObject.Find ("towelAnim").renderer.enabled=true;
						GameObject.Find("water").renderer.enabled=true;
				}
				else if(drag==1){
						// One drop per frame, so the rate follows the frame rate, for example 60
						// drops a second at 60 fps.
						Instantiate (drop,GameObject.Find("drop-pos"+drop_pos).transform.position,Quaternion.identity);
				}
		
				if (Input.GetMouseButtonDown (0)) {
		
						Vector2 position = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
						RaycastHit2D hit = Physics2D.Raycast ((Vector2)Camera.main.ScreenToWorldPoint (position), Vector2.zero);
			
						if (hit) {
								if (hit.transform.name.Equals ("shower(Clone)")) {
										drag = 1;
										audio.Play();
								}
				
						}
		}
	}
}
