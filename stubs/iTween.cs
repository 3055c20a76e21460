// Stand-in for the iTween plug-in: MoveTo only, moving the object in a straight line.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float time, done;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		if (time <= 0) { target.transform.position = position; return; }
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.time = time;
	}

	void Update()
	{
		if (done >= time) return;
		done += Time.deltaTime;
		transform.position = from + (to - from) * (done < time ? done / time : 1);
	}
}
