/*
 * The pause button sets the time scale to 0.5 and shows panellll, and the continue button hides it
 * and restores 1. The menu and reload methods load a scene and reset the time scale.
 */
using UnityEngine;
using UnityEngine.UI;
public class pause_menu : MonoBehaviour {

	public Button pauses ;
	public Button ree ;
	public Button con;
	public Button menuu;
	public GameObject panellll;
	// Use this for initialization
	void Start () {
		
		pauses.onClick.AddListener(() => {
			Time.timeScale = 0.5f;
			panellll.SetActive(true);
		});
		
		con.onClick.AddListener(() => {
			panellll.SetActive(false);
			Time.timeScale = 1.0f;
			
		});
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void menuuu()
	{
		Application.LoadLevel("menu");
		// Time.timeScale is global and kept across scene loads, so without this reset the loaded
		// scene would run at 0.5.
		Time.timeScale = 1.0f;
	}
	public void reeee()
	{
		Application.LoadLevel(Application.loadedLevelName);
		Time.timeScale = 1.0f;
	}
}
