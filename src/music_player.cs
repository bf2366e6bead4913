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
	int playing;
	// Use this for initialization
	void Start () {
		ss = 1;
	}
	
	void FixedUpdate () {
			
			// Only a pass that finds ss changed stops every track and then starts track ss alone,
			// so track ss plays through; ss outside 1 to 10 starts none.
			if(ss == playing)
			{
			return;
			}
			playing = ss;
			A2.Stop();
			A10.Stop();
			A3.Stop();
			A1.Stop();
			A4.Stop();
			A2.Stop();
			A5.Stop();
			A3.Stop();
			A6.Stop();
			A4.Stop();
			A5.Stop();
			A7.Stop();
			A8.Stop();
			A6.Stop();
			A9.Stop();
			A7.Stop();
			A10.Stop();
			A8.Stop();
			A1.Stop();
			A9.Stop();
			if(ss == 1)
			{
			A1.Play();
			}
			
			
			if(ss == 2)
			{
			A2.Play();
			}
			
			
			if(ss == 3)
			{
			A3.Play();
			}
			
			
			if(ss == 4)
			{
			A4.Play();
			}
			
			
			if(ss == 5)
			{
			A5.Play();
			}
			
			
			if(ss == 6)
			{
			A6.Play();
			}
			
			
			if(ss == 7)
			{
			A7.Play();
			}
			
			
			if(ss == 8)
			{
			A8.Play();
			}
			
			
			if(ss == 9)
			{
			A9.Play();
			}
			
			
			if(ss == 10)
			{
			A10.Play();
			}
			
			
		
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
