// Stand-in for the iTween plug-in: MoveTo only, putting the object at the position (its one caller passes time 0).
using UnityEngine;

public class iTween
{
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		target.transform.position = position;
	}
}
