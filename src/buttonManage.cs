/*
 * Handles the two-page screen's buttons with press-then-release. A press over backPage, nextPage
 * or top shows that button's on texture and sets its flag, and a release over the same button
 * acts. Page changes send changeMaterial with the new page, 1 or 2, to the object tagged bgplane,
 * while top resets and loads TopScene. The ray is cast every frame, so init clears all highlights
 * whenever the pointer rests on another collider.
 */
using UnityEngine;

public class buttonManage : MonoBehaviour {
    private GameObject nextButton;
    private GameObject backButton;
    private GameObject topButton;
    public GameObject bgplane4s;
	
    public Texture onTextureNext;
    public Texture offTextureNext;
    
    public Texture onTextureBack;
    public Texture offTextureBack;
    
    public Texture onTextureTop;
    public Texture offTextureTop;

    private bool btnNext_f = false;
    private bool btnBack_f = false;
    private bool btnTop_f = false;
    
    private RaycastHit hit = new RaycastHit();
    private Ray ray = new Ray();
    private int thisPage = 1;

	/// <summary>
	/// Same exact 2:3 aspect check as the game scene; 640 by 960 switches to bgplane4s.
	/// </summary>
	void Awake(){
			float screHeight = Screen.height;
			float screHeight1 = Screen.width;
			float wh_2 = screHeight1 * 3 / 2;
			if (wh_2 == screHeight) {
				GameObject normalPlaneManage = GameObject.Find("bgPlane").gameObject;
				normalPlaneManage.active = false;
				bgplane4s.active = true;
			}
	}

	// Use this for initialization
	void Start () {
        backButton = gameObject.transform.FindChild("backPage").gameObject;
        nextButton = gameObject.transform.FindChild("nextPage").gameObject;
		topButton = gameObject.transform.FindChild("top").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(ray,out hit ,100)){
            if(hit.transform.gameObject.name == "backPage" ){
                // Returning at the page limits skips both the highlight and init, so back does
                // nothing on page 1 and next does nothing on page 2.
                if(thisPage == 1){
                    return;
                }
                if (Input.GetMouseButtonDown (0)) {
                    backButton.renderer.material.mainTexture = onTextureBack;
                    btnBack_f = true;
                }
                // The flag means the press started on this button; init after the page change
                // clears it, so one click moves exactly one page.
                if (Input.GetMouseButtonUp (0) && btnBack_f) {
					thisPage--;
					GameObject.FindGameObjectWithTag("bgplane").SendMessage("changeMaterial",thisPage);
					init();
                }
            }else if(hit.transform.gameObject.name == "nextPage" ){
                if(thisPage == 2){
                    return;
                }
                if (Input.GetMouseButtonDown (0)) {
                    nextButton.renderer.material.mainTexture = onTextureNext;
                    btnNext_f = true;
                }
                if (Input.GetMouseButtonUp (0) && btnNext_f) {
                    thisPage++;
                    GameObject.FindGameObjectWithTag("bgplane").SendMessage("changeMaterial",thisPage);
                    init();
                }
            }else if(hit.transform.gameObject.name == "top" ){
                    if (Input.GetMouseButtonDown (0)) {
                        topButton.renderer.material.mainTexture = onTextureTop;
                        btnTop_f = true;
                   }
                        if (Input.GetMouseButtonUp (0) && btnTop_f) {
                    init();
                        thisPage = 1;
				        Application.LoadLevel("TopScene");
                }
            }else{
                // Reached only when the ray hits some other collider; hitting nothing leaves
                // highlights and flags unchanged.
                init();
            }
        }
	}
    private void init(){
        backButton.renderer.material.mainTexture = offTextureBack;
        nextButton.renderer.material.mainTexture = offTextureNext;
		topButton.renderer.material.mainTexture = offTextureTop;
        btnBack_f = false;
        btnNext_f = false;
        btnTop_f  = false;
    }
}
