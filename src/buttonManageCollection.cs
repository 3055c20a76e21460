/*
 * Shows one of three pictures of the stage saved in col_stage on the Clothes object. On each
 * click, the plus and minus buttons step a page counter and the back button returns to
 * CollectionScene. The texture for the current page is then loaded from Resources.
 */
using UnityEngine;

public class buttonManageCollection : MonoBehaviour {

	private int thisPage = 1;
	private RaycastHit hit;
	public GameObject Clothes;
	private Ray ray;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if(Input.GetMouseButtonDown(0)){
			if(Physics.Raycast(ray,out hit,100)){
				GameObject obj=hit.transform.gameObject;
				if(obj.name.Equals("purasuButton")){
					thisPage++;
					// Wraps 3 back to 1; minus wraps the other way, so minus on page 1 shows page
					// 3.
					if(thisPage>3){
						thisPage=1;
					}
				}
				else if(obj.name.Equals("minasuButton")){
					thisPage--;
					if(thisPage<1){
						thisPage=3;
					}
				}
				else if(obj.name.Equals("backButton")){
					
					Application.LoadLevel("CollectionScene");
				}
			}
			// Reloads on every click, even one that hit nothing, so Clothes shows its material's
			// own texture until the first click; e.g. col_stage 4 on page 2 loads
			// Texture/CollectionImage/after4a.
			int col_stage=PlayerPrefs.GetInt("col_stage");
			if(thisPage==1){
				Clothes.renderer.material.mainTexture=Resources.Load("Texture/CollectionImage/before"+ col_stage) as Texture;
			}else if(thisPage==2){
				Clothes.renderer.material.mainTexture=Resources.Load("Texture/CollectionImage/after"+ col_stage +"a") as Texture;
			}else if(thisPage==3){
				Clothes.renderer.material.mainTexture=Resources.Load("Texture/CollectionImage/after"+ col_stage +"b") as Texture;
			}else{
				Clothes.renderer.material.mainTexture=Resources.Load("Texture/CollectionImage/before"+ col_stage) as Texture;
			}
			
				
		}

	}
}
