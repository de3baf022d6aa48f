/*
 * Restarts a slow idle animation, faded in over 1.6 seconds, whenever no animation is playing.
 */
using UnityEngine;

[System.Serializable]
public class krrish : MonoBehaviour {
	public virtual void Start() {
	}
	public virtual void Update() {
		if (!animation.isPlaying) {
			animation.CrossFade("stidle", 1.6f);
			// At 0.2, the idle clip plays at one fifth of normal speed.
			animation["stidle"].speed = 0.2f;
		}
	}
	public virtual void Main() {
	}
}
