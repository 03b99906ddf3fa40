/*
 * Drives the shampoo tool, which follows the pointer within the screen until it touches
 * shampoo-pos. It then snaps there and releases one bubble prefab at drop_pos every 0.2 s, up to
 * 10 bubbles. After the tenth bubble it removes shampoo-pos and itself and reveals btnSpongAnim,
 * the next step in the Washroom sequence.
 */
using UnityEngine;

public class Shampoo : MonoBehaviour {
	public Camera cam;
	public GameObject bubble;
	private float maxWidth;
	private float maxHeight;
	private GameObject hint;
	private int stopDrag;
	private int countBubble;
	private float bubbleTime;
	// Use this for initialization
	void Start () {
		if(cam==null)
		{
			cam=Camera.main;
		}
		
		Vector3 upperCorner = new Vector3 (Screen.width,Screen.height,0.0f);
		Vector3 worldCorner = cam.ScreenToWorldPoint (upperCorner);
		
		float objectWidth = renderer.bounds.extents.x;
		float objectHeight = renderer.bounds.extents.y;
		
		maxWidth=worldCorner.x-objectWidth;
		// The screen corner in world space minus half the sprite size keeps the whole sprite
		// visible; the symmetric -max..max range matches the screen when the camera is centred on
		// the origin.
		maxHeight=worldCorner.y-objectHeight;
		
		stopDrag = 0;
		bubbleTime = 0;
		countBubble = 0;
	}

	void FixedUpdate(){
			if(stopDrag==1){
					// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this timer
					// advances by the fixed timestep on each call.
					bubbleTime+=Time.deltaTime;
			}
			if(stopDrag==0){
			
					Vector3 targetPos = cam.ScreenToWorldPoint(Input.mousePosition);
					Vector3 destination= new Vector3(targetPos.x,targetPos.y,0.0f);
					
					float clampWidth= Mathf.Clamp(destination.x,-maxWidth,maxWidth);
					float clampHeight= Mathf.Clamp(destination.y,-maxHeight,maxHeight);
					destination=new Vector3(clampWidth,clampHeight,destination.z);
					
					transform.position=Vector3.MoveTowards(transform.position,destination,Time.deltaTime*30);
			}
		if(bubbleTime>0.2 && countBubble<10 && stopDrag==1){
			Debug.Log ("Create Buuble");
			Instantiate(bubble,GameObject.Find ("drop_pos").transform.position,Quaternion.identity);
				bubbleTime=0;
				countBubble++;
		}

		if(countBubble==10)
		{

				Destroy (GameObject.Find ("shampoo-pos"));
				Destroy (transform.gameObject);
				GameObject.Find ("btnSpongAnim").renderer.enabled=true;
		}
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.transform.name.Equals("shampoo-pos"))
		{
			
			transform.rigidbody2D.transform.position=GameObject.Find ("shampoo-pos").transform.position;
			stopDrag=1;
		}
	}
}
