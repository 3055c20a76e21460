/*
 * Sets up and removes one enemy sign. init uses the stage and the object's tag to pick the number
 * and stand materials, hides gion and remembers the stand material's name. enemyDamage then hides
 * the numbers, shows a random gion image, swaps the stand to its Hit variant and destroys the
 * object 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class EnemyState : MonoBehaviour {

	string materialStandName;
	int stageNum;

	void init()
	{
		stageNum = GameinfoScript.getStage();
		//数字用のマテリアル
		Material MaterialNumber = Resources.Load("Materials/GameScene/Number/number"+gameObject.tag) as Material;
		GameObject childNumber = gameObject.transform.FindChild("number").gameObject;
		childNumber.renderer.material = MaterialNumber;
		
		if(gameObject.tag=="10")
		{
			childNumber.transform.localScale = new Vector3(0.4129624f,0.0001f,0.4082019f);
		}
		//ぎおん用
		GameObject childGion = gameObject.transform.FindChild("gion").gameObject;
		childGion.active=false;
		//看板用
		if(stageNum<=4)
		{
			// Random.Range with ints excludes the upper bound, so this picks stand1 to stand4.
			int Ran	= Random.Range(1,5);
			Material MaterialStand = Resources.Load("Materials/GameScene/Stand/stand"+Ran) as Material;
			GameObject childStand	= gameObject.transform.FindChild("stand").gameObject;
			childStand.renderer.material = MaterialStand;	
			materialStandName = MaterialStand.name;
		}
		else
		{
			int RanStans = Random.Range(0,2);
			Material MaterialStandStage;
			if(RanStans==0)
			{
			MaterialStandStage = Resources.Load("Materials/GameScene/Stand/stand" + stageNum) as Material;
			}else{
			MaterialStandStage = Resources.Load("Materials/GameScene/Stand/stand" + stageNum) as Material;
			}
			GameObject childStand	= gameObject.transform.FindChild("stand").gameObject;
			childStand.renderer.material = MaterialStandStage;
			materialStandName = MaterialStandStage.name;
		}

	}
	
	void enemyDamage()
	{
		StartCoroutine("enemyDamegeCoroutine");
	}
	IEnumerator enemyDamegeCoroutine()
	{
		//数字非表示
		GameObject childNumber = gameObject.transform.FindChild("number").gameObject;
		childNumber.active=false;
		//ぎおん表示
		GameObject childGion = gameObject.transform.FindChild("gion").gameObject;
		childGion.active=true;
		// Picks gion1 or gion2.
		int Ran	= Random.Range(1,3);
		Material MaterialGion = Resources.Load("Materials/GameScene/Gion/gion" + Ran) as Material;
		childGion.renderer.material = MaterialGion;
		//ステージ数字非表示
		GameObject childNumberStage = gameObject.transform.FindChild("numberStage").gameObject;
		childNumberStage.active=false;
		//看板用
		Material materialStand = Resources.Load("Materials/GameScene/Stand/"+materialStandName +"Hit") as Material;
		GameObject childStand	= gameObject.transform.FindChild("stand").gameObject;
		childStand.renderer.material = materialStand;	
		
		// Shows the hit state for 0.3 seconds before removing the enemy.
		yield return new WaitForSeconds(0.3f);
		
		Destroy(gameObject);
	}
}
