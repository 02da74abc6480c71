/*
 * Moves this object through timed phases: it eases toward cam1 for 5 seconds, then drifts along x
 * for 10 seconds, then eases slowly back for 10 seconds. After that it alternates between drifting
 * and slow easing, and on Start it runs the menu-page actions when gameConfigs.mee is set.
 */
using UnityEngine;

public class MenuManager2 : MonoBehaviour {
	public GameObject cam1;
	
	bool cam1True = false;
	bool cam2True = false;
	bool cam3True = false;
	// Use this for initialization
	void Start () {
		cam1True = true;
		
		
		if (gameConfigs.mee) gameConfigs.mee.runActions(gameConfigs.MENU_page);
	}

	
	
	// Update is called once per frame
	void Update () {
		if(cam1True){
			// Each frame closes a deltaTime share of the remaining gap, so the motion slows near
			// cam1.
			transform.position = Vector3.Lerp(transform.position, cam1.transform.position, Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, cam1.transform.rotation, Time.deltaTime);
		
			// Update runs every frame, so a switch is queued only while none is pending.
			if (!IsInvoking("Cam2")) Invoke("Cam2", 5.0f);
		}
		
		if(cam2True){
			// The step is fixed per frame, so drift speed follows frame rate: 0.6 units per second
			// at 60 fps.
			transform.position += new Vector3(0.01f, 0.0f, 0.0f);
			
			if (!IsInvoking("Cam3")) Invoke("Cam3", 10.0f);
		}
		
		if(cam3True){
			transform.position = Vector3.Lerp(transform.position, cam1.transform.position, Time.deltaTime * 0.1f);
			transform.rotation = Quaternion.Lerp(transform.rotation, cam1.transform.rotation, Time.deltaTime * 0.1f);
		
			if (!IsInvoking("Cam4")) Invoke("Cam4", 10.0f);
		}
	}
	
	void Cam2(){
		cam1True = false;
		cam2True = true;
	}
	
	void Cam3(){
		cam2True = false;
		cam3True = true;
	}
	
	void Cam4(){
		cam3True = false;
		// Going back to phase two rather than one makes drifting and slow easing repeat for as
		// long as the menu runs.
		cam2True = true;
	}
	
}
