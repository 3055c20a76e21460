/*
 * Holds the score, stage and two flags in static fields, so every script shares them and they
 * persist across scene loads such as the move to ScoreScene; each get and set pair just reads and
 * writes one field.
 */
using UnityEngine;

public class GameinfoScript : MonoBehaviour {

	static int score;
	static int stage;
	static bool lifeflg;
	static bool colflg;

	public static string gamefeatIphone = "YOUR_GAMEFEAT_MEDIA_ID";

	//スコア
	public static void setScore(int scorecount)
	{
		score = scorecount;
	}
	
	public static int getScore()
	{
		return score;
	}

	//ステージ
	public static void setStage(int Stagenum)
	{
		stage = Stagenum;
	}
	
	public static int getStage()
	{
		return stage;
	}

	//ライフフラグ
	public static void setLifeflg(bool Lifeflg)
	{
		lifeflg = Lifeflg;
	}
	
	public static bool getLifeflg()
	{
		return lifeflg;
	}
	
	//コレクションフラグ
	public static void setCollectionflg(bool Colflg)
	{
		colflg = Colflg;
	}
	
	public static bool getCollectionflg()
	{
		return colflg;
	}

}
