/*
 * Sets info1 for page 1 and info2 for page 2; any other page leaves the material as it is.
 */
using UnityEngine;

public class backChange: MonoBehaviour {
	public Material info1;
	public Material info2;
	//Materialを変更
	void changeMaterial(int page)
	{
		if(page==1)
		{
			gameObject.renderer.material = info1;
		}
		else if(page==2)
		{
			gameObject.renderer.material = info2;
		}
	}

}
