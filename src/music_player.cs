using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Steps through ten tracks by index ss: 1 to 10 each start one track, 0 starts none.
/// </summary>
public class music_player : MonoBehaviour {

	public int ss;
	public AudioSource A1;
	public AudioSource A2;
	public AudioSource A3;
	public AudioSource A4;
	public AudioSource A5;
	public AudioSource A6;
	public AudioSource A7;
	public AudioSource A8;
	public AudioSource A9;
	public AudioSource A10;
	// Use this for initialization
	void Start () {
		ss = 1;
	}
	
	void FixUpdate () {
			
			// Each step also stops the two neighbouring tracks, so moving ss by one silences the
			// track that was playing; track 10 and track 1 count as neighbours.
			if(ss == 1)
			{
			A1.Play();
			}
			A2.Stop();
			A10.Stop();
			
			
			if(ss == 2)
			{
			A2.Play();
			}
			A3.Stop();
			A1.Stop();
			
			
			if(ss == 3)
			{
			A3.Play();
			}
			A4.Stop();
			A2.Stop();
			
			
			if(ss == 4)
			{
			A4.Play();
			}
			A5.Stop();
			A3.Stop();
			
			
			if(ss == 5)
			{
			A5.Play();
			}
			A6.Stop();
			A4.Stop();
			
			
			if(ss == 6)
			{
			A6.Play();
			}
			A5.Stop();
			A7.Stop();
			
			
			if(ss == 7)
			{
			A7.Play();
			}
			A8.Stop();
			A6.Stop();
			
			
			if(ss == 8)
			{
			A8.Play();
			}
			A9.Stop();
			A7.Stop();
			
			
			if(ss == 9)
			{
			A9.Play();
			}
			A10.Stop();
			A8.Stop();
			
			
			if(ss == 10)
			{
			A10.Play();
			}
			A1.Stop();
			A9.Stop();
			
			
		
	}
	
	/// <summary>
	/// Unbounded: ss can pass 10 or drop below 1, and then no track is started.
	/// </summary>
	public  void next1()
	{
		ss = ss + 1;
	}
	public  void pre1()
	{
		ss = ss - 1;
	}
	
	public void stop()
	{
		ss = 0;
	}
}
