/*
 * Spins the object about the downward axis at speed degrees per second while isEnabled is true.
 */
using UnityEngine;

public class Rotate : MonoBehaviour 
{
	public bool isEnabled;
	public float speed = 10f;
	void Update () 
	{
		if (isEnabled == true)
		{
			transform.Rotate (Vector3.down*Time.deltaTime*speed);
		}
	}
	public void SetRotation(bool opt)
	{
		isEnabled = opt;
		
	}
}
