/*
 * Shifts and enlarges this object's GUITexture screen rectangle once, in Awake, using offsets
 * saved by the player plus fixed extras for two screen widths. Inspector flags pick which saved
 * set is used: pad values for the joystick and joystickRight modes, jump values for jumpbutton,
 * fire values for fireButton. Each enabled block adds its saved offsets to x, y, width and height,
 * then adds that width's constants when Screen.width is exactly 1024 or 960. Every block edits the
 * same pixelInset, so with several flags on, the changes add up in order. The final corner and
 * center are then stored for other code to read.
 */
using UnityEngine;

[System.Serializable]
public class buttonResizeRight : MonoBehaviour {
	/// <summary>
	/// The four flags are checked independently in Awake and none excludes another, so enabling two
	/// applies both sets of offsets to the same rectangle.
	/// </summary>
	public bool joystick = false;
	public bool joystickRight = false;
	public bool jumpbutton = false;
	
	public bool fireButton;

	/// <summary>
	/// All twelve offset fields are overwritten from PlayerPrefs in Awake, so values typed in the
	/// Inspector do not survive it. Each H value is added to width and each W value to height.
	/// </summary>
	public int fireX;
	public int fireY;
	public int fireH;
	public int fireW;

	public int jumpX;
	public int jumpY;
	public int jumpH;
	public int jumpW;

	public int padX;
	public int padY;
	public int padH;
	public int padW;
	
	/// <summary>
	/// Set at the end of Awake from the finished rectangle: its x and y, and its middle point.
	/// </summary>
	public Vector2 startingPosition;
	public Vector2 startingScreenCenter;

	public void Awake () {
		// GetInt returns 0 for a key that was never saved, so an unsaved offset leaves that side
		// of the rectangle as the scene set it.
		fireX = PlayerPrefs.GetInt("fireX");
		fireY = PlayerPrefs.GetInt("fireY");
		fireH = PlayerPrefs.GetInt("fireH");
		fireW = PlayerPrefs.GetInt("fireW");

		jumpX = PlayerPrefs.GetInt("jumpX");
		jumpY = PlayerPrefs.GetInt("jumpY");
		jumpH = PlayerPrefs.GetInt("jumpH");
		jumpW = PlayerPrefs.GetInt("jumpW");

		padX = PlayerPrefs.GetInt("padX");
		padY = PlayerPrefs.GetInt("padY");
		padH = PlayerPrefs.GetInt("padH");
		padW = PlayerPrefs.GetInt("padW");

		if (joystick == true) {
			// pixelInset hands back a copy of the Rect struct, so each change is made on a local
			// copy and written back. Assigning to guiTexture.pixelInset.x directly would not
			// compile.
			Rect leftbuttonpixle = guiTexture.pixelInset;
			leftbuttonpixle.x = guiTexture.pixelInset.x + padX;
			guiTexture.pixelInset = leftbuttonpixle;
			
			Rect leftbuttonpixly = guiTexture.pixelInset;
			leftbuttonpixly.y = guiTexture.pixelInset.y + padY;
			guiTexture.pixelInset = leftbuttonpixly;
		
			Rect leftbuttonpixlew = guiTexture.pixelInset;
			leftbuttonpixlew.width = guiTexture.pixelInset.width + padH;
			guiTexture.pixelInset = leftbuttonpixlew;
		
			Rect leftbuttonpixleh = guiTexture.pixelInset;
			leftbuttonpixleh.height = guiTexture.pixelInset.height + padW;
			guiTexture.pixelInset = leftbuttonpixleh;  		
		
			// Only an exact match of 1024 or 960 gets the extra adjustment, and any other width
			// keeps just the saved offsets. For example, inset y 20 with padY 5 at width 1024 ends
			// at y 165 (20 + 5 + 140).
			if(Screen.width  == 1024){
				Rect leftbuttonpixlyp = guiTexture.pixelInset;
				leftbuttonpixlyp.y = guiTexture.pixelInset.y + 140;
				guiTexture.pixelInset = leftbuttonpixlyp;
			
				Rect leftbuttonpixlewp = guiTexture.pixelInset;
				leftbuttonpixlewp.width = guiTexture.pixelInset.width + 20;
				guiTexture.pixelInset = leftbuttonpixlewp;
				
				Rect leftbuttonpixlehp = guiTexture.pixelInset;
				leftbuttonpixlehp.height = guiTexture.pixelInset.height + 20;
				guiTexture.pixelInset = leftbuttonpixlehp;
			}
			
			// Both width tests cannot pass at once, so at most one of these constant sets runs per
			// block.
			if(Screen.width == 960){
				Rect leftbuttonpixlxp = guiTexture.pixelInset;
				leftbuttonpixlxp.x = guiTexture.pixelInset.x + 10;
				guiTexture.pixelInset = leftbuttonpixlxp;
				
				Rect leftbuttonpixlyp = guiTexture.pixelInset;
				leftbuttonpixlyp.y = guiTexture.pixelInset.y + 15;
				guiTexture.pixelInset = leftbuttonpixlyp;
				
				Rect leftbuttonpixlewp = guiTexture.pixelInset;
				leftbuttonpixlewp.width = guiTexture.pixelInset.width + 95;
				guiTexture.pixelInset = leftbuttonpixlewp;
			
				Rect leftbuttonpixlehp = guiTexture.pixelInset;
				leftbuttonpixlehp.height = guiTexture.pixelInset.height + 95;
				guiTexture.pixelInset = leftbuttonpixlehp; 
			}
		}

		// Same steps as the joystick block, using the same pad values. The only difference is the
		// x shift at 960, which is 95 instead of 10.
		if (joystickRight == true) {
			Rect leftbuttonpixle = guiTexture.pixelInset;
			leftbuttonpixle.x = guiTexture.pixelInset.x + padX;
			guiTexture.pixelInset = leftbuttonpixle;
			
			Rect leftbuttonpixly = guiTexture.pixelInset;
			leftbuttonpixly.y = guiTexture.pixelInset.y + padY;
			guiTexture.pixelInset = leftbuttonpixly;
			
			Rect leftbuttonpixlew = guiTexture.pixelInset;
			leftbuttonpixlew.width = guiTexture.pixelInset.width + padH;
			guiTexture.pixelInset = leftbuttonpixlew;
			
			Rect leftbuttonpixleh = guiTexture.pixelInset;
			leftbuttonpixleh.height = guiTexture.pixelInset.height + padW;
			guiTexture.pixelInset = leftbuttonpixleh; 

			if(Screen.width  == 1024){
				Rect leftbuttonpixlyp = guiTexture.pixelInset;
				leftbuttonpixlyp.y = guiTexture.pixelInset.y + 140;
				guiTexture.pixelInset = leftbuttonpixlyp;
				
				Rect leftbuttonpixlewp = guiTexture.pixelInset;
				leftbuttonpixlewp.width = guiTexture.pixelInset.width + 20;
				guiTexture.pixelInset = leftbuttonpixlewp;
				
				Rect leftbuttonpixlehp = guiTexture.pixelInset;
				leftbuttonpixlehp.height = guiTexture.pixelInset.height + 20;
				guiTexture.pixelInset = leftbuttonpixlehp;
			}
			
			if(Screen.width == 960){
				Rect leftbuttonpixlxp = guiTexture.pixelInset;
				leftbuttonpixlxp.x = guiTexture.pixelInset.x + 95;
				guiTexture.pixelInset = leftbuttonpixlxp;
				
				Rect leftbuttonpixlyp = guiTexture.pixelInset;
				leftbuttonpixlyp.y = guiTexture.pixelInset.y + 15;
				guiTexture.pixelInset = leftbuttonpixlyp;
				
				Rect leftbuttonpixlewp = guiTexture.pixelInset;
				leftbuttonpixlewp.width = guiTexture.pixelInset.width + 95;
				guiTexture.pixelInset = leftbuttonpixlewp;
				
				Rect leftbuttonpixlehp = guiTexture.pixelInset;
				leftbuttonpixlehp.height = guiTexture.pixelInset.height + 95;
				guiTexture.pixelInset = leftbuttonpixlehp;
			}
		}

		// Jump values follow the same pattern, with larger x shifts that move the rectangle
		// further right.
		if (jumpbutton == true) {
			Rect jumpbuttonpixlx = guiTexture.pixelInset;
			jumpbuttonpixlx.x = guiTexture.pixelInset.x + jumpX;
			guiTexture.pixelInset = jumpbuttonpixlx;
				
			Rect jumpbuttonpixly = guiTexture.pixelInset;
			jumpbuttonpixly.y = guiTexture.pixelInset.y + jumpY;
			guiTexture.pixelInset = jumpbuttonpixly;

			Rect jumpbuttonpixlw = guiTexture.pixelInset;
			jumpbuttonpixlw.width = guiTexture.pixelInset.width + jumpH;
			guiTexture.pixelInset = jumpbuttonpixlw;

			Rect jumpbuttonpixlh = guiTexture.pixelInset;
			jumpbuttonpixlh.height = guiTexture.pixelInset.height + jumpW;
			guiTexture.pixelInset = jumpbuttonpixlh;

			if(Screen.width == 1024){
				Rect jumpbuttonpixlxp = guiTexture.pixelInset;
				// Example: x 30 with jumpX 0 at width 1024 becomes 470.
				jumpbuttonpixlxp.x = guiTexture.pixelInset.x + 440;
				guiTexture.pixelInset = jumpbuttonpixlxp;
				
				Rect jumpbuttonpixlyp = guiTexture.pixelInset;
				jumpbuttonpixlyp.y = guiTexture.pixelInset.y + 140;
				guiTexture.pixelInset = jumpbuttonpixlyp;
				
				Rect jumpbuttonpixlwp = guiTexture.pixelInset;
				jumpbuttonpixlwp.width = guiTexture.pixelInset.width + 20;
				guiTexture.pixelInset = jumpbuttonpixlwp;
				
				Rect jumpbuttonpixlhp = guiTexture.pixelInset;
				jumpbuttonpixlhp.height = guiTexture.pixelInset.height + 20;
				guiTexture.pixelInset = jumpbuttonpixlhp;
			}
			
			if(Screen.width == 960){
				Rect jumpbuttonpixlxp = guiTexture.pixelInset;
				jumpbuttonpixlxp.x = guiTexture.pixelInset.x + 325;
				guiTexture.pixelInset = jumpbuttonpixlxp;
				
				Rect jumpbuttonpixlyp = guiTexture.pixelInset;
				jumpbuttonpixlyp.y = guiTexture.pixelInset.y + 15;
				guiTexture.pixelInset = jumpbuttonpixlyp;
				
				Rect jumpbuttonpixlwp = guiTexture.pixelInset;
				jumpbuttonpixlwp.width = guiTexture.pixelInset.width + 90;
				guiTexture.pixelInset = jumpbuttonpixlwp;
				
				Rect jumpbuttonpixlhp = guiTexture.pixelInset;
				jumpbuttonpixlhp.height = guiTexture.pixelInset.height + 90;
				guiTexture.pixelInset = jumpbuttonpixlhp;
			}
		}

	// Fire values follow the same pattern, with larger shifts than jump at 1024: x +475 and y
	// +160.
	if (fireButton == true) {
		Rect firebuttonpixlx = guiTexture.pixelInset;
		firebuttonpixlx.x = guiTexture.pixelInset.x + fireX;
		guiTexture.pixelInset = firebuttonpixlx;
			
		Rect firebuttonpixly = guiTexture.pixelInset;
		firebuttonpixly.y = guiTexture.pixelInset.y + fireY;
		guiTexture.pixelInset = firebuttonpixly;

		Rect firebuttonpixlw = guiTexture.pixelInset;
		firebuttonpixlw.width = guiTexture.pixelInset.width + fireH;
		guiTexture.pixelInset = firebuttonpixlw;

		Rect firebuttonpixlh = guiTexture.pixelInset;
		firebuttonpixlh.height = guiTexture.pixelInset.height + fireW;
		guiTexture.pixelInset = firebuttonpixlh;

		if(Screen.width == 1024){
			Rect firebuttonpixlxp = guiTexture.pixelInset;
			firebuttonpixlxp.x = guiTexture.pixelInset.x + 475;
			guiTexture.pixelInset = firebuttonpixlxp;
				
			Rect firebuttonpixlyp = guiTexture.pixelInset;
			firebuttonpixlyp.y = guiTexture.pixelInset.y + 160;
			guiTexture.pixelInset = firebuttonpixlyp;
				
			Rect firebuttonpixlwp = guiTexture.pixelInset;
			firebuttonpixlwp.width = guiTexture.pixelInset.width + 20;
			guiTexture.pixelInset = firebuttonpixlwp;
				
			Rect firebuttonpixlhp = guiTexture.pixelInset;
			firebuttonpixlhp.height = guiTexture.pixelInset.height + 20;
			guiTexture.pixelInset = firebuttonpixlhp;
		}
			
		if(Screen.width == 960){
			Rect firebuttonpixlxp = guiTexture.pixelInset;
			firebuttonpixlxp.x = guiTexture.pixelInset.x + 375;
			guiTexture.pixelInset = firebuttonpixlxp;
				
			Rect firebuttonpixlyp = guiTexture.pixelInset;
			firebuttonpixlyp.y = guiTexture.pixelInset.y + 90;
			guiTexture.pixelInset = firebuttonpixlyp;
				
			Rect firebuttonpixlwp = guiTexture.pixelInset;
			firebuttonpixlwp.width = guiTexture.pixelInset.width + 70;
			guiTexture.pixelInset = firebuttonpixlwp;
				
			Rect firebuttonpixlhp = guiTexture.pixelInset;
			firebuttonpixlhp.height = guiTexture.pixelInset.height + 70;
			guiTexture.pixelInset = firebuttonpixlhp;
		}
	}

		// Captured after every enabled block has run, so it reflects the fully adjusted rectangle.
		startingPosition = new Vector2(guiTexture.pixelInset.x, guiTexture.pixelInset.y);
		// Middle of the rectangle: x 100 with width 80 gives 140 across, and y 50 with height 60
		// gives 80 up.
		startingScreenCenter = new Vector2(guiTexture.pixelInset.x + (guiTexture.pixelInset.width * 0.5f),guiTexture.pixelInset.y + (guiTexture.pixelInset.height * 0.5f));
	}
	
	public void Main () {
		
	}
}
