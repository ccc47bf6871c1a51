/*
 * Draws a swipeable horizontal strip of images with Unity's immediate-mode GUI, plus a
 * level-select button over whichever image is nearest the swipe position. Awake sizes the image
 * rect from the first texture, passes that geometry to the SwipeControl, and places the dot row
 * and the screen-centred matrix. On each OnGUI call, SwipeControl.smoothValue cross-fades the
 * nearest image with its neighbours. A click on the button spawns the fade object, plays a sound
 * and writes the chosen level into fadelv11's static fields. GUI.matrix, GUI.color and GUI.enabled
 * are global GUI state, and everything drawn later in the same pass inherits them.
 */
using UnityEngine;

[System.Serializable]
public class ImageDisplay3 : MonoBehaviour
{
/// <summary>
/// Each flag is read once from saved preferences when the component is created. OnGUI never
/// consults these fields; it reads its own keys directly.
/// </summary>
public bool le3_1 = PlayerPrefsX.GetBool("level3_1Enabled");
public bool le3_2 = PlayerPrefsX.GetBool("level3_2Enabled");
public bool le3_3 = PlayerPrefsX.GetBool("level3_3Enabled");
public bool le3_4 = PlayerPrefsX.GetBool("level3_4Enabled");
public bool le3_5 = PlayerPrefsX.GetBool("level3_5Enabled");
public bool le3_6 = PlayerPrefsX.GetBool("level3_6Enabled");
public bool le3_7 = PlayerPrefsX.GetBool("level3_7Enabled");
public bool le3_8 = PlayerPrefsX.GetBool("level3_8Enabled");
public bool le3_9 = PlayerPrefsX.GetBool("level3_9Enabled");
public bool le3_10 = PlayerPrefsX.GetBool("level3_10Enabled");
public GameObject soundFx;
public GUISkin guiSkin;

/// <summary>
/// One icon per image slot: GUIicon1 is drawn while img[0] is showing, and so on up to GUIicon10
/// for img[9].
/// </summary>
public Texture2D GUIicon1;
public Texture2D GUIicon2;
public Texture2D GUIicon3;
public Texture2D GUIicon4;
public Texture2D GUIicon5;
public Texture2D GUIicon6;
public Texture2D GUIicon7;
public Texture2D GUIicon8;
public Texture2D GUIicon9;
public Texture2D GUIicon10;
public Texture2D ResetMap;
public GameObject fade;
	
	public SwipeControl swipeCtrl;
	public Texture2D[] img = new Texture2D[0];
	/// <summary>
	/// The rect is in matrix space, so the default rect computed in Awake is centred on the matrix
	/// origin.
	/// </summary>
	public Rect imgRect = new Rect(0, 0, 0, 0); // this one is calculated if all these zero
	public bool centerMatrixOnScreen = true;
	public Vector3 matrixPosition = Vector3.zero;
	/// <summary>
	/// prevMatrixPosition and previousAngle hold the values the current matrix was built from, so
	/// OnGUI can tell when to rebuild it.
	/// </summary>
	private Vector3 prevMatrixPosition;
	public float matrixAngle = 0;
	private float previousAngle = 0;
	private Quaternion quat = Quaternion.identity;
	private Matrix4x4 matrix;
	public bool expandInputAreaToFullWidth = true;
	/// <summary>
	/// dot[0] is drawn for every idle index and dot[1] for the current one. Both slots are read
	/// once dot.Length is above zero.
	/// </summary>
	public Texture2D[] dot = new Texture2D[2];
	public Vector2 dotRelativeCenterPos = Vector2.zero; // we will align these dots to middle bottom of the images area automatically
	public bool debug = true;
	public GUIStyle debugBoxStyle;
	
	
	void Update () {
	}

	/// <summary>
	/// Needs at least one texture in img, because img[0] supplies both the default rect and the
	/// SwipeControl part width.
	/// </summary>
	void Awake ()
	{
		if (!swipeCtrl)
		  swipeCtrl = (SwipeControl) gameObject.GetComponent("SwipeControl");
		
		// Example: a 256x128 texture gives the rect (-128, -64, 256, 128).
		if (imgRect == new Rect(0, 0, 0, 0))
		  imgRect = new Rect(-img[0].width * 0.5f, -img[0].height * 0.5f, img[0].width, img[0].height);
		
		// SwipeControl gets one image width per step and the last valid index, which is 9 for ten
		// images.
		swipeCtrl.partWidth = img[0].width;
		swipeCtrl.maxValue = img.Length - 1;
		
		// On an 800-wide screen the full-width input rect runs from x = -400 to 400 and keeps the
		// image rect's height.
		if (expandInputAreaToFullWidth)
			swipeCtrl.SetMouseRect(new Rect(-Screen.width * 0.5f, imgRect.y, Screen.width, imgRect.height)); // input area compensate for centered coordinate system (and matrix rotation)
		else
		    swipeCtrl.SetMouseRect(imgRect); // when we have a custom widder mouserect
		
		// The edge rects come from imgRect, not from the possibly wider mouse rect. Setup is
		// called only after all of these values are set.
		swipeCtrl.CalculateEdgeRectsFromMouseRect(imgRect);
		
		swipeCtrl.Setup();
		
		// With a 128-high image the default offset is 64 + 14 = 78 below the rect centre.
		if (dotRelativeCenterPos == Vector2.zero)
			dotRelativeCenterPos.y = imgRect.height * 0.5f + 14; // relative to position of rotated image rect
		
		// Turns the offset into a matrix-space point. For the rect (-128, -64, 256, 128) and an
		// offset of (0, 78), the dot row centre is (0, 78).
		dotRelativeCenterPos = new Vector2(imgRect.x + imgRect.width * 0.5f + dotRelativeCenterPos.x, imgRect.y + imgRect.height * 0.5f + dotRelativeCenterPos.y);
		
		// The screen centre is added to any configured offset, and rounding keeps the origin on
		// whole pixels. A 1024x768 screen adds (512, 384).
		if (centerMatrixOnScreen) {
			matrixPosition.x += Mathf.Round(Screen.width * 0.5f);
			matrixPosition.y += Mathf.Round(Screen.height * 0.5f);
		}
		
	}
	
	/// <summary>
	/// Unity may call this several times per frame. Each call redraws everything and handles button
	/// clicks.
	/// </summary>
	void OnGUI ()
	{
		GUI.skin = guiSkin;
		
		if (matrixAngle != previousAngle || matrixPosition != prevMatrixPosition) {  // we only calculate that if values change
			quat.eulerAngles = new Vector3(0, 0, matrixAngle);
			previousAngle = matrixAngle;
			// TRS combines a translation to matrixPosition, a rotation of matrixAngle degrees
			// about z, and unit scale. SwipeControl receives each newly built matrix.
			matrix = Matrix4x4.TRS(matrixPosition, quat, Vector3.one); // position and angle
			prevMatrixPosition = matrixPosition;
			swipeCtrl.matrix = matrix;
		}
		
		// GUI.matrix is assigned on every call, so everything below, including the buttons, is
		// drawn in this centred, rotated space.
		GUI.matrix = matrix;
		
		// Signed fraction of the swipe past the nearest index, roughly -0.5 to 0.5. A smoothValue
		// of 2.3 gives 0.3, and 2.7 rounds to 3 and gives -0.3.
		float zeroToOne = swipeCtrl.smoothValue - Mathf.Round(swipeCtrl.smoothValue);
		
		// With width 256 and a fraction of 0.3, the centre image starts 76.8 px left of imgRect.x.
		float positionOfCenterImage = imgRect.x - zeroToOne * imgRect.width;
		
		//image 1
		if (Mathf.Round(swipeCtrl.smoothValue) < img.Length && Mathf.Round(swipeCtrl.smoothValue) >= 0)
		{
		// Alpha is 1 at an exact index and falls to 0.5 halfway between images.
		float imgAlpha = 1 - Mathf.Abs(zeroToOne);
		Color imgColor = GUI.color;
		imgColor.a = imgAlpha;
		GUI.color = imgColor;
		GUI.DrawTexture(new Rect(positionOfCenterImage, imgRect.y, imgRect.width, imgRect.height), img[Mathf.RoundToInt(swipeCtrl.smoothValue)]);
		}
		//image 2
		float imgPrevAlpha = -zeroToOne;
		// The previous image shows only while the fraction is negative. At -0.3 it gets alpha 0.3
		// and sits one width to the left.
		Color imgPrevColor = GUI.color;
		imgPrevColor.a = imgPrevAlpha;
		GUI.color = imgPrevColor;
		// The alpha test skips drawing whenever the fraction is zero or positive. The index tests
		// keep the read inside the array.
		if (GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue) - 1 >= 0 && Mathf.Round(swipeCtrl.smoothValue) - 1 < img.Length) GUI.DrawTexture(new Rect(positionOfCenterImage - imgRect.width, imgRect.y, imgRect.width, imgRect.height), img[Mathf.RoundToInt(swipeCtrl.smoothValue) - 1]);
		//image 3
		float imgNextAlpha = zeroToOne;
		// Mirrors the previous-image case: a positive fraction fades in the image one width to the
		// right.
		Color imgNextColor = GUI.color;
		imgNextColor.a = imgNextAlpha;
		GUI.color = imgNextColor;
		if (GUI.color.a > 0 && Mathf.Round(swipeCtrl.smoothValue) + 1 < img.Length && Mathf.Round(swipeCtrl.smoothValue) + 1 >= 0)GUI.DrawTexture(new Rect(positionOfCenterImage + imgRect.width, imgRect.y, imgRect.width, imgRect.height), img[Mathf.RoundToInt(swipeCtrl.smoothValue) + 1]);
	
		//LEVEL ICON...
	
		Color iconColor = GUI.color;
		// Alpha is set back to opaque so the level button is not faded along with the last
		// neighbour image.
		iconColor.a = 1.0f;
		GUI.color = iconColor;
		
		// Logs the current texture on every OnGUI call.
		print(img[Mathf.RoundToInt(swipeCtrl.smoothValue)]);
		
		// Each slot is compared by reference with the current texture. If one texture sits in two
		// slots, both buttons are drawn. This first button leaves GUI.enabled as it was reset at
		// the end of the previous call, so it is always clickable.
		if(img[0] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)]){
	    // All ten buttons share one 128x128 rect at (200, 117) in matrix space, so the button
	    // moves and rotates with the matrix.
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon1)){
	
        // Every button sets the same three fadelv11 statics. Only textureIndex and levmap differ between
        // levels.
        Instantiate (fade, transform.position, transform.rotation); 
		soundFx.audio.Play();
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=4;
		fadelv11.levmap="level4-1";
				}	
		}
		if(img[1] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)] ){
		// Button N is unlocked by saved key level4_N. GUI.enabled then stays in force for
		// everything drawn after it, including the dots, until the reset at the end.
		GUI.enabled = PlayerPrefsX.GetBool("level4_2Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon2)){
        Instantiate (fade, transform.position, transform.rotation); 
		soundFx.audio.Play();
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=4;
		fadelv11.levmap="level4-2";
				}	
		}
		
		if(img[2] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)]){
		GUI.enabled = PlayerPrefsX.GetBool("level4_3Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon3)){
        soundFx.audio.Play();
		Instantiate (fade, transform.position, transform.rotation);
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=9;
		fadelv11.levmap="level4-3";
				}	
		}
		if(img[3] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)] ){
		GUI.enabled = PlayerPrefsX.GetBool("level4_4Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon4)){
        soundFx.audio.Play();
		Instantiate (fade, transform.position, transform.rotation); 
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=8;
		fadelv11.levmap="level4-4";
				}	
		}
	
		
		if(img[4] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)]){
		GUI.enabled = PlayerPrefsX.GetBool("level4_5Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon5)){
        Instantiate (fade, transform.position, transform.rotation);
		soundFx.audio.Play();
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=4;
		fadelv11.levmap="level4-5";
				}	
		}
	
		if(img[5] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)] ){
		GUI.enabled = PlayerPrefsX.GetBool("level4_6Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon6)){
		soundFx.audio.Play();
        Instantiate (fade, transform.position, transform.rotation); 
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=9;
		fadelv11.levmap="level4-6";
				}	
		}
	
		if(img[6] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)]){
		GUI.enabled = PlayerPrefsX.GetBool("level4_7Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon7)){
		soundFx.audio.Play();
        Instantiate (fade, transform.position, transform.rotation);
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=8;
		fadelv11.levmap="level4-7";
				}	
		}
	
		if(img[7] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)] ){
		GUI.enabled = PlayerPrefsX.GetBool("level4_8Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon8)){
        soundFx.audio.Play();
		Instantiate (fade, transform.position, transform.rotation); 
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=9;
		fadelv11.levmap="level4-8";
				}	
		}
		
		
		if(img[8] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)]){
		GUI.enabled = PlayerPrefsX.GetBool("level4_9Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon9)){
       Instantiate (fade, transform.position, transform.rotation);
		soundFx.audio.Play();
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=4;
		fadelv11.levmap="level4-9";
				}	
		}
	
		if(img[9] == img[Mathf.RoundToInt(swipeCtrl.smoothValue)] ){
		GUI.enabled = PlayerPrefsX.GetBool("level4_10Enabled");
	    if (GUI.Button (new Rect (200, 117, 128, 128), GUIicon10)){
        Instantiate (fade, transform.position, transform.rotation); 
		soundFx.audio.Play();
		fadelv11.loadStarted=1;
		fadelv11.textureIndex=3;
		// The tenth button loads a map whose name does not follow the level4-N pattern the other
		// buttons use.
		fadelv11.levmap="levelBoss4";
				}	
		}
	
		// DOTS (we use original GUI.matrix for them [ GUI.matrix = Matrix4x4.identity;] so that it does not hide upon rotation)
		
		if (dot.Length > 0) {
			// One dot per image, laid out left to right and centred on dotRelativeCenterPos.x.
			// With 10 images and 16-px dots, the row starts 80 px left of that point.
			for (var i = 0; i < img.Length; i++) {
				var draw = false;
				if (i == Mathf.Round(swipeCtrl.smoothValue)) // larger alpha for closer item
					draw = true;
				// Idle dots keep an unrounded x. The current dot uses dot[1] and a rounded x.
				if (!draw)
					GUI.DrawTexture(new Rect(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i * dot[0].width, Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f), dot[0].width, dot[0].height), dot[0]);
				else
					GUI.DrawTexture(new Rect(Mathf.Round(dotRelativeCenterPos.x - img.Length * dot[0].width * 0.5f + i * dot[0].width), Mathf.Round(dotRelativeCenterPos.y - dot[0].height * 0.5f), dot[0].width, dot[0].height), dot[1]);

			}
		}

		// DEBUG VISUALS

		if (debug) {
			GUI.Box(new Rect(-2, -2, 4, 4), GUIContent.none, debugBoxStyle); // matrix origo (so matrix transforms are easier to visualize)
			
			GUI.Box(imgRect, "imgRect with matrix", debugBoxStyle); // matrixed imgRect (all hit boxes are calculated against this rect)
			GUI.Box(swipeCtrl.leftEdgeRectForClickSwitch, "<<", debugBoxStyle); // matrixed hit box to click switch to left
			GUI.Box(swipeCtrl.rightEdgeRectForClickSwitch, ">>", debugBoxStyle); // matrixed hit box to click switch to rught
			GUI.Box(swipeCtrl.mouseRect, "mouseRect", debugBoxStyle); // matrixed input swipe area expanded to full width
			GUI.matrix = Matrix4x4.identity; // reset matrix
			GUI.Label(new Rect(Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 15, 200, 100), "screen-mouse: " + Input.mousePosition.x + ", " + Input.mousePosition.y + "\nscreen-touch + gui: " + Input.mousePosition.x + ", " + (Screen.height - Input.mousePosition.y)); // screen-origo mouse and gui coordinates
			// what is the mouse position (touch) projected with matrix transform
			var mousePosMaster = new Vector3(Input.mousePosition.x - Screen.width * 0.5f, Input.mousePosition.y - Screen.height * 0.5f, 0);
			// Applies the swipe matrix to the mouse's offset from the screen centre, then
			// subtracts half the screen again for the displayed values.
			var mousePosMatrix = swipeCtrl.matrix.MultiplyPoint3x4(mousePosMaster);
			var mousePosScreen = new Vector2(mousePosMatrix.x - Screen.width * 0.5f, mousePosMatrix.y - Screen.height * 0.5f);
			// The GUI variant flips y, because GUI y grows downward while Input.mousePosition y
			// grows upward.
			var mousePosScreenGui = new Vector2(mousePosMatrix.x - Screen.width * 0.5f, Screen.height - mousePosMatrix.y - Screen.height * 0.5f);
			GUI.Label(new Rect(Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y + 15, 200, 100), "matrix-mouse: " + Mathf.Round(mousePosScreen.x) + ", " + Mathf.Round(mousePosScreen.y) + "\nmatrix-touch + gui: " + Mathf.Round(mousePosScreenGui.x) + ", " + Mathf.Round(mousePosScreenGui.y)); // where the mouse is in matrixed coordinates
		}

		// Turns GUI.enabled back on after any locked button, so the next OnGUI call starts
		// enabled.
		GUI.enabled = true;
		
		
	}

}
