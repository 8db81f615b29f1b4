/*
 * Fades a TextMesh from black toward white: after a random delay of 0 to 3 s, each physics step
 * adds 1/200 to every colour channel.
 */
using UnityEngine;

public class wildcardtext : MonoBehaviour 
{
	int colorvalue;
	float startdelay;
	TextMesh t;
	
	private void Start ()
	{
		t=(TextMesh)gameObject.GetComponent(typeof(TextMesh));
		colorvalue=0;
		startdelay=Random.Range(0,3f);
	}
	
	void FixedUpdate () 
	{
		if(startdelay<Time.timeSinceLevelLoad)
		{
			colorvalue++;
		}
		t.color=new Color(colorvalue/200f,colorvalue/200f,colorvalue/200f);
	}
}
