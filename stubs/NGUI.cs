// Stand-in for NGUI's tweens: a play reaches its end at once.
using UnityEngine;

public class UITweener : MonoBehaviour {
	public Vector3 from, to, value;

	public void PlayForward () {
		value = to;
	}

	public void PlayReverse () {
		value = from;
	}
}

public class TweenScale : UITweener { }

public class TweenRotation : UITweener { }
