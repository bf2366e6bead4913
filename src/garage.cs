/*
 * Drives a menu screen by showing and hiding panels and loading level scenes by name. Opening the
 * garage view and loading levels 6 to 10 only go ahead when PlayerPrefs "fackk" equals 454;
 * otherwise the buyyy object is shown instead. Levels 1 to 5 load with no check.
 */
using UnityEngine;

public class garage : MonoBehaviour
{
	/// <summary>
	/// Its OrbitCamera component is enabled only while the garage view opened by garage_cam is
	/// showing.
	/// </summary>
	public Camera cameras;
	public GameObject buyyy;
	public GameObject cam;
	public GameObject meno__garage;
	public GameObject Selectlevel;
	public GameObject abooout;
	
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so an unset "fackk" takes the buyyy branch.
	/// </summary>
	public void garage_cam()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
			cameras.GetComponent<OrbitCamera>().enabled = true;
            meno__garage.SetActive(true);
            cam.SetActive(false);
		}
		else
		{
			buyyy.SetActive(true);
		}		
	}

	/// <summary>
	/// Undoes the first branch of garage_cam: hides meno__garage, turns orbiting off and shows cam
	/// again.
	/// </summary>
	public void backkk()
	{
		meno__garage.SetActive(false);
        cameras.GetComponent<OrbitCamera>().enabled = false;
        cam.SetActive(true);
	}
	
	public void strarrrt()
	{
		Selectlevel.SetActive(true);
	}

	/// <summary>
	/// Scenes are loaded by the names "1" to "10", so those names must exist as scenes in the
	/// build.
	/// </summary>
	public void Selectlevel1()
	{
		 Application.LoadLevel ("1");
	}

		public void Selectlevel2()
	{
		 Application.LoadLevel ("2");
	}

		public void Selectlevel3()
	{
		 Application.LoadLevel ("3");
	}

		public void Selectlevel4()
	{
		 Application.LoadLevel ("4");
	}

		public void Selectlevel5()
	{
		 Application.LoadLevel ("5");
	}

		/// <summary>
		/// Levels 6 to 10 use the same "fackk" check as garage_cam.
		/// </summary>
		public void Selectlevel6()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
		 Application.LoadLevel ("6");
		}
		else
		{
			buyyy.SetActive(true);
		}
	}

		public void Selectlevel7()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
		Application.LoadLevel ("7");
		}
		else
		{
			buyyy.SetActive(true);
		}
	}

		public void Selectlevel8()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
		Application.LoadLevel ("8");
		}
		else
		{
		    buyyy.SetActive(true);
		}
	}

		public void Selectlevel9()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
		 Application.LoadLevel ("9");
		}
		else
		{
			buyyy.SetActive(true);
		}
	}

		public void Selectlevel10()
	{
		if (PlayerPrefs.GetInt("fackk") == 454)
		{
		 Application.LoadLevel ("10");
		}
		else
		{
			buyyy.SetActive(true);
		}		
	}

	public void exitt()
	{
		// Application.Quit has no effect when running inside the Unity editor.
		Application.Quit();		
	}

	public void about_()
	{
		abooout.SetActive(true);
	}

	public void about_cls()
	{
		abooout.SetActive(false);
	}

	public void strarrrtclos()
	{
		Selectlevel.SetActive(false);
	}

	/// <summary>
	/// Hides buyyy, which garage_cam and Selectlevel6 to 10 show when the check fails.
	/// </summary>
	public void about_buyys()
	{
		buyyy.SetActive(false);
	}
}
