/*
 * Shows a loading texture sized to the screen and, each frame, checks whether the level in the
 * shared static levelName has finished streaming, then loads it.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
    public GUITexture loading;
    static public string levelName = "";
    
	private float buildTexPageWidth = 1280.0f;
   	private float buildTexPageHeight = 800.0f;
	   private void Start () {
		  GuiTextureSizer(loading, buildTexPageWidth, buildTexPageHeight);
	}
	
	// Update is called once per frame
	void Update () {
	
	        // Progress is 1 only once the named level is fully streamed, so Update keeps polling
	        // every frame until then.
	        if (Application.GetStreamProgressForLevel(levelName) == 1) {
            Application.LoadLevel(levelName);
        }
    }
    
private void GuiTextureSizer (GUITexture guiTexture, float textureWidth, float textureHeight) {

	// Passing the build page size gives ratios of 1, so the texture fills the screen: on 1920x1080
	// the inset is 1920 by 1080 from the corner.
	guiTexture.pixelInset = new Rect(0 ,0,Screen.width * (textureWidth/buildTexPageWidth),Screen.height * (textureHeight/buildTexPageHeight));
}
}
