/*
 * Adds two arrays of clips to the krrish object's animation under indexed names. Each LateUpdate
 * then applies the masking, cinematix and glow flags to the mask object and two image effects, and
 * eases this object's x toward a target set by camOffsetFactor. Swipe strings step that offset
 * between 0.0, 0.5 and 1.0 while crossfading a random clip from the first array.
 */
using UnityEngine;

public class HomeSwitch : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < allnot.Length; i++)
		{
			// The swipe handler rebuilds these random0, random1... names, so it plays clips from
			// allnot only.
			krrish.animation.AddClip (allnot[i] , "random" + i);
		}
		for (int j = 0; j < allnot2.Length; j++)
		{
			krrish.animation.AddClip (allnot2[j],"random2" + j);
		}
	}

	public GameObject krrish;
	public AnimationClip[] allnot;
	public AnimationClip[] allnot2;
	public GameObject mask;
	public bool cinematix;
	public bool glow;
	Vector3 newPosition;

	public float scaleFactor = 4f;
	float camOffsetFactor = 0.5f;
	public float camSpeed = 0.1f;

	public bool masking = true;
	void LateUpdate () 
	{
		if(masking)
		{
			mask.SetActive (true);
		}
		if(!masking)
		{
			mask.SetActive (false);
		}

		if(cinematix)
		{
			this.gameObject.GetComponent<AmplifyColorEffect>().enabled = true;
		}
		else
		{
			this.gameObject.GetComponent<AmplifyColorEffect>().enabled = false;
		}
		if(glow)
		{
			this.gameObject.GetComponent<MobileBloom>().enabled = true;
		}
		else
		{
			this.gameObject.GetComponent<MobileBloom>().enabled = false;
		}

		// Offset 0.5 targets x = 0; with scaleFactor 4, offset 0.0 targets x = -2 and offset 1.0
		// targets x = 2.
		newPosition = new Vector3((camOffsetFactor - 0.5f) * scaleFactor, transform.position.y, transform.position.z);
		// A fixed lerp fraction closes camSpeed of the remaining gap each frame, so movement slows
		// near the target.
		transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
	}

	public void SetCamOffset(string offset)
	{
		// Unparsable text leaves the offset at 0.
		float.TryParse(offset, out camOffsetFactor);
	}



	public void SetSimulateCamOffset(string swipe)
	{
		if(swipe == "RIGHT")
		{
			// The band absorbs float error, and the checks run in order, so one swipe moves at
			// most one step.
			if (camOffsetFactor > 0.49 && camOffsetFactor < 0.51)
			{
				SetCamOffset("0.0");
				int ani=Random.Range(0,allnot.Length);
				krrish.animation.CrossFade ("random" + ani);
			}
			if (camOffsetFactor >= 0.51 && camOffsetFactor <= 1.0)
			{
				int ani=Random.Range(0,allnot.Length);
				krrish.animation.CrossFade ("random" + ani);
				SetCamOffset("0.5");
			}
		}
		else if(swipe == "LEFT")
		{
			if (camOffsetFactor > 0.49 && camOffsetFactor < 0.51)
				{
					int ani=Random.Range(0,allnot.Length);
					krrish.animation.CrossFade ("random" + ani);
					SetCamOffset("1.0");
				}
				if (camOffsetFactor>= 0.0 && camOffsetFactor <= 0.49)
				{
					int ani=Random.Range(0,allnot.Length);
					krrish.animation.CrossFade ("random" + ani);
					SetCamOffset("0.5");
				}
		}
	}
	

	public void setmask(string opt)
	{
		if(opt == "yes")
		{
			masking= true;
		}
		else
		{
			masking=false;
		}
	}
	public void setglow(string opt)
	{
		if(opt == "yes")
		{
			glow= true;
		}
		else
		{
			glow=false;
		}
	}
	public void setcinema(string opt)
	{
		if(opt == "yes")
		{
			cinematix= true;
		}
		else
		{
			cinematix=false;
		}
	}
}
