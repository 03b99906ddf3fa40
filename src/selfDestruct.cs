/*
 * Runs on each falling drop: the drop is destroyed on reaching dropfall-pos, and every 30 hits on
 * the object named 1 move the stored dirt stage one lower.
 */
using UnityEngine;

public class selfDestruct : MonoBehaviour {

		// Use this for initialization
		void Start () {
	
		}

		void OnTriggerEnter2D(Collider2D col)
		{
				if(col.transform.name.Equals("dropfall-pos"))
				{
						Destroy(gameObject);
				}
				if(col.transform.name.Equals("1"))
				{
						PlayerPrefs.SetInt("drops",PlayerPrefs.GetInt("drops")+1);
						// Starting from Jhag 10, this fires nine times, so 270 hits bring the
						// stage down to 1.
						if(PlayerPrefs.GetInt("drops")==30 && PlayerPrefs.GetInt("Jhag")>1)
						{
								int intJhag=PlayerPrefs.GetInt("Jhag");
								GameObject.Find (""+intJhag).renderer.enabled=false;
								intJhag--;
								PlayerPrefs.SetInt("Jhag",intJhag);
								GameObject.Find (""+intJhag).renderer.enabled=true;
								PlayerPrefs.SetInt("drops",0);
						Debug.Log ("Jhag: "+PlayerPrefs.GetInt("Jhag"));
						}
				}
		}
}
