/*
 * When the level starts, reads the part choices that sport stored in PlayerPrefs and turns on the
 * matching objects. Ring choices 1 to 3 each hide the four ring0 objects and show that ring's four
 * objects. Values are compared as exact strings.
 */
using UnityEngine;

public class sport_marhale : MonoBehaviour {
	

	
		public GameObject separ0;
		public GameObject separ1;


		public GameObject baleh0;
		public GameObject baleh1;

	
		public GameObject ring0;
	    public GameObject ring0s;
	    public GameObject ring0d;
	    public GameObject ring0a;
		
	    public GameObject ring1;
	    public GameObject ring1a;
		public GameObject ring1c;
		public GameObject ring1b;

	    public GameObject ring2;
		public GameObject ring2a;
		public GameObject ring2b;
	    public GameObject ring2c;
		
	    public GameObject ring3;
		public GameObject ring3a;
		public GameObject ring3b;
	    public GameObject ring3c;

		public GameObject Hood;



	
	// Use this for initialization
	void Start ()
{

	



	// At most one ring branch can match. Any other stored value leaves every ring object as set in
	// the scene.
	if (PlayerPrefs.GetString("ring") == "1")
{
 ring0.SetActive(false);
 ring0s.SetActive(false);
 ring0d.SetActive(false);
 ring0a.SetActive(false);

 ring1.SetActive(true);
 ring1a.SetActive(true);
 ring1c.SetActive(true);
 ring1b.SetActive(true);

}




	if (PlayerPrefs.GetString("ring") == "2")
{
 ring0.SetActive(false);
 ring0s.SetActive(false);
 ring0d.SetActive(false);
 ring0a.SetActive(false);

 ring2.SetActive(true);
 ring2a.SetActive(true);
 ring2b.SetActive(true);
 ring2c.SetActive(true);

}




	if (PlayerPrefs.GetString("ring") == "3") 
{

ring0.SetActive(false);
 ring0s.SetActive(false);
 ring0d.SetActive(false);
 ring0a.SetActive(false);

 ring3.SetActive(true);
 ring3a.SetActive(true);
 ring3b.SetActive(true);
 ring3c.SetActive(true);
}


// The hood is only ever turned on here, never off.
if (PlayerPrefs.GetString("hood") == "00")
{
Hood.SetActive(true);
}


// The baleh branches only enable objects and leave the other choice's object as it is.
if (PlayerPrefs.GetString("baleh") == "1") 
{
baleh1.SetActive(true);
}

if (PlayerPrefs.GetString("baleh") == "00") 
{
baleh0.SetActive(true);
}

if (PlayerPrefs.GetString("separ") == "00")
{
separ0.SetActive(true);
}


// Unlike the baleh branches, this one also hides separ0.
if (PlayerPrefs.GetString("separ") == "1")
{
separ0.SetActive(false);
separ1.SetActive(true);
}
	
	}
	
}
