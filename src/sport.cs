/*
 * Drives a car customising screen. Each *_BT method shows the chosen part, hides the others in its
 * group and stores the choice under "separ", "baleh", "ring" or "hood" in PlayerPrefs, where
 * sport_marhale reads it. The two colour methods tint a car material.
 */
using UnityEngine;
using UnityEngine.UI;

public class sport : MonoBehaviour {
	

	
		public GameObject separ0;
		public GameObject separ1;

		public GameObject baleh0;
		public GameObject baleh1;
	
		public GameObject ring0;
		public GameObject ring1;
		public GameObject ring2;
		public GameObject ring3;

		public GameObject Hood;

	/// <summary>
	/// Indexed independently: the button's id picks the colour, and the stored CarID picks the
	/// material.
	/// </summary>
	public Color[] CarColor;
	public Material[] CarMaterial;	
		
		/// <summary>
		/// Example: with CarID 2 and id 0, CarMaterial[2] gets CarColor[0]. A missing CarID reads
		/// as 0, and an index past either array throws IndexOutOfRangeException. Setting a
		/// Material's colour changes every renderer that shares it.
		/// </summary>
		public void SetColor(int id)
		{
			CarMaterial[PlayerPrefs.GetInt("CarID")].color = CarColor[id];
			
		}

	
	// Use this for initialization
	void Start ()
	{
		// Start shows the default parts without reading the stored choices, so the screen can
		// differ from PlayerPrefs until a button is pressed.
		separ0.SetActive(true);
		baleh0.SetActive(false);
		ring0.SetActive(true);
		Hood.SetActive(false);
		
		separ1.SetActive(false);
		baleh1.SetActive(false);
        ring1.SetActive(false);
        ring2.SetActive(false);
        ring3.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}



		public void separ0_BT()
		{
		separ0.SetActive(true);
		separ1.SetActive(false);
			// The zero choice is stored as "00", not "0", and sport_marhale compares against
			// exactly "00" and "1".
			PlayerPrefs.SetString("separ","00");
		
		}

		public void separ1_BT()
		{
		separ0.SetActive(false);
		separ1.SetActive(true);
			PlayerPrefs.SetString("separ","1");
		}

		public void baleh0_BT()
		{
		baleh0.SetActive(true);
		baleh1.SetActive(false);
			PlayerPrefs.SetString("baleh","00");
		
		}

		public void baleh1_BT()
		{
		baleh0.SetActive(false);
		baleh1.SetActive(true);
			PlayerPrefs.SetString("baleh","1");
		}

		public void ring0_BT()
		{
		ring0.SetActive(true);
		ring1.SetActive(false);
		ring2.SetActive(false);
		ring3.SetActive(false);
			// Rings use "0" to "3". sport_marhale has no branch for "0", so ring0's objects keep
			// their scene state.
			PlayerPrefs.SetString("ring","0");

		}

		public void ring1_BT()
		{
		ring0.SetActive(false);
		ring1.SetActive(true);
		ring2.SetActive(false);
		ring3.SetActive(false);
			PlayerPrefs.SetString("ring","1");
		}
		
		public void ring2_BT()
		{
		ring0.SetActive(false);
		ring1.SetActive(false);
		ring2.SetActive(true);
		ring3.SetActive(false);
			PlayerPrefs.SetString("ring","2");
		}

		public void ring3_BT()
		{
		ring0.SetActive(false);
		ring1.SetActive(false);
		ring2.SetActive(false);
		ring3.SetActive(true);
			PlayerPrefs.SetString("ring","3");
		}
		
		/// <summary>
		/// Only turns Hood on and stores "00", which sport_marhale reads to show its Hood.
		/// </summary>
		public void Hood_BT()
		{
		Hood.SetActive(true);
			PlayerPrefs.SetString("hood","00");
		}

/// <summary>
/// Does the same as SetColor.
/// </summary>
public void SetColor_car(int id)
		{
			CarMaterial[PlayerPrefs.GetInt("CarID")].color = CarColor[id];

		}
}
