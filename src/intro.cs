/*
 * Splash screen: it slides the background and text along z over time, fades a black overlay away,
 * holds it clear for one second, fades back to black and then loads the _game scene.
 */
using UnityEngine;

public class intro : MonoBehaviour 
{
	private Texture2D white;

	public float alpha = 1.1f;
	private float fadeDir = -1f;
	private float fadeSpeed = 1.2f;

	public bool fadeIn;
	public bool fadeWait;
	public bool fadeOut;

	private float fadeWaitTime;

	int sW, sH;
	float sX, sY;

	public GameObject goBG,goText;

	void Awake()
	{
		white = Resources.Load("white") as Texture2D;

		goBG=gameObject;
		goText=GameObject.Find("goText");

		sW=Screen.width;
		sH=Screen.height;
		sX = sW / 8f;
		sY = sH / 16f;

		fadeIn=true;
		alpha=1.1f;
		fadeDir=-1f;

		// This value is overwritten with Time.time when the fade-in ends, before it is ever read.
		fadeWaitTime=1f;
	}

	void OnGUI ()
	{
		// Both positions depend only on time since load; after 3 s the background sits at z 0.43
		// and the text at z -2.
		goBG.transform.position=new Vector3(0f,0f,Time.timeSinceLevelLoad/7f);

		goText.transform.position=new Vector3(0,3,-1-Time.timeSinceLevelLoad/3f);

		if(fadeIn)
		{
			GUI.color =new Color (0, 0, 0, alpha);
			GUI.DrawTexture (new Rect(0,0,sW,sH), white, ScaleMode.StretchToFill);
			if(Event.current.type==EventType.Repaint){alpha += fadeDir * fadeSpeed * Time.deltaTime;}			
			// The fade-out starts from alpha 0 and records the time, so the overlay stays clear
			// for one second.
			if(alpha < 0.01f)
			{
				fadeIn=false;
				fadeOut=true;
				alpha=0.0f;
				fadeDir = 1f;
				fadeWait=true;
				fadeWaitTime=Time.time;

			}
		}
		
		if(fadeOut && fadeWait)
		{
			GUI.color =new Color (0, 0, 0, alpha);
			GUI.DrawTexture (new Rect(0,0,sW,sH), white, ScaleMode.StretchToFill);

			// After the hold, alpha rises at 1.2 a second and passes 1.0 after about 0.83 s.
			if(fadeWaitTime+1f<Time.time)
			{
				if(Event.current.type==EventType.Repaint){alpha += fadeDir * fadeSpeed * Time.deltaTime;}	
				if(alpha > 1.0f)
				{
					fadeOut=false;
					fadeWait=false;
					Application.LoadLevel("_game");
				}
			}
		}

		// Once every flag is cleared, a fully black screen is drawn while the scene load goes on.
		if(!fadeIn && !fadeOut && !fadeWait)
		{
			GUI.color =new Color (0, 0, 0, 1.0f);
			GUI.DrawTexture (new Rect(0,0,sW,sH), white, ScaleMode.StretchToFill);
		}
	}
}
