using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Copies emtyaz into the text every frame, so changes show at once.
/// </summary>
public class int_to_string : MonoBehaviour {
	public int emtyaz;
		public Text emtyaz__s;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	
		emtyaz__s.text = ( emtyaz.ToString () );
	}
}
