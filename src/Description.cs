/*
 * Switches the icon view off in Awake, before any Start runs.
 */
using UnityEngine;

public class Description: MonoBehaviour {   
    void Awake(){
        //startにやるとユニティちゃんマイルームがロードされてしまう
        ImobileIconController.setIconViewEnabled(1234567899,false);
    }
}
