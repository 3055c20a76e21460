/*
 * Draws an integer as a row of digit objects, one prefab instance per digit, each given that
 * digit's material and this object's colour, scale and tag. Instances are kept in numberTable by
 * digit index, so later calls reuse and restyle them. dynamicNumberAllDestroy removes objects by
 * tag.
 */
using UnityEngine;
using System.Collections;

public class DynamicNumber : MonoBehaviour {
	//初期位置
	private Vector3 numberPosition;
	//大きさ
	private Vector3 numberScale;
	//回転
	private Vector3 numberQuaternion;

	private Color numberColor;

	private string numberTag;

	private Hashtable numberTable;

	public DynamicNumber(Vector3 position,Vector3 scale,Vector3 quaternion,Color color,string tag)
	{
		//変数初期化
		numberPosition = position;
		numberScale = scale;
		numberQuaternion = quaternion;
		numberColor = color;
		numberTag = tag;
		numberTable = new Hashtable();
	}

	public void setNumberPosition(Vector3 position)
		{
			numberPosition=position;
		}

	public void setNumberScalse(Vector3 scale)
		{
			numberScale=scale;
		}

	public void dispDynamicNumber(int score)
	{
		string sScore = score.ToString();
		int length = sScore.Length;
		
		for(int i=0; i<length; i++)
		{
			float ssi = i;
			// Extracts digit i counting from the right: for 472 and i=1, 472 % 100 = 72, 72 / 10 =
			// 7.2, floored to 7.
			float dynamicNumber = Mathf.Floor((score%(Mathf.Pow(10, ssi+1)))/(Mathf.Pow(10, ssi)));
			Material material = Resources.Load("Materials/DynamicNumber/number"+Mathf.Floor(dynamicNumber).ToString()) as Material;
			material.color = numberColor;
			
			GameObject numberInstance = (GameObject)numberTable[i.ToString()];
			if(numberInstance==null)
			{
				GameObject prefab = Resources.Load("Prefab/number") as GameObject;

				// The units digit sits at numberPosition.x, and each later digit is 10 times the x
				// scale further toward negative x.
				float scalePosition = numberPosition.x - numberScale.x*10*i;
				numberInstance = Instantiate(prefab, new Vector3(scalePosition, numberPosition.y, numberPosition.z), Quaternion.Euler(numberQuaternion)) as GameObject;
				numberTable.Add(i.ToString(), numberInstance);
			}
			numberInstance.renderer.material = material;
			numberInstance.transform.localScale = numberScale;
			numberInstance.tag=numberTag;
		}
	}

	//前回数字削除
	public void dynamicNumberAllDestroy(string tag)
	{
		if(GameObject.FindGameObjectsWithTag(tag)!=null)
		{
			GameObject[] obj = GameObject.FindGameObjectsWithTag(tag);
			for (int i = 0; i < obj.Length; ++i)
			{
				Destroy(obj[i]);
			}
		}
	}

}
