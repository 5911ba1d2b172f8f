/*
 * Moves and enlarges this object's GUITexture rectangle once, in Awake, by fixed amounts for
 * screen widths of exactly 1024 or 960. Where the rectangle starts decides which amounts apply: x
 * above 240 takes the right-hand set, and x below 240 takes the left-hand set. At any other width
 * the rectangle is left unchanged. Afterwards the adjusted corner and center are stored for other
 * code to read.
 */
using UnityEngine;

[System.Serializable]
public class buttonresize : MonoBehaviour {
	
	public Vector2 startingPosition;
	public Vector2 startingScreenCenter;

	public void Awake () {

		// At 960 this set moves x by 345 and grows both sides by 135, leaving y alone. For
		// example, x 300 ends at 645.
		if(guiTexture.pixelInset.x > 240) {
			if(Screen.width == 1024){
				Rect rightbuttonpixlx = guiTexture.pixelInset;
				rightbuttonpixlx.x = guiTexture.pixelInset.x + 470;
				guiTexture.pixelInset = rightbuttonpixlx;
			
				Rect rightbuttonpixly = guiTexture.pixelInset;
				rightbuttonpixly.y = guiTexture.pixelInset.y + 130;
				guiTexture.pixelInset = rightbuttonpixly;
			
				Rect rightbuttonpixlw = guiTexture.pixelInset;
				rightbuttonpixlw.width = guiTexture.pixelInset.width + 75;
				guiTexture.pixelInset = rightbuttonpixlw;
			
				Rect rightbuttonpixlh = guiTexture.pixelInset;
				rightbuttonpixlh.height = guiTexture.pixelInset.height + 75;
				guiTexture.pixelInset = rightbuttonpixlh;
			}
		
			if(Screen.width == 960){
				Rect rightbuttonpixlx = guiTexture.pixelInset;
				rightbuttonpixlx.x = guiTexture.pixelInset.x + 345;
				guiTexture.pixelInset = rightbuttonpixlx;
			
				Rect rightbuttonpixlw = guiTexture.pixelInset;
				rightbuttonpixlw.width = guiTexture.pixelInset.width + 135;
				guiTexture.pixelInset = rightbuttonpixlw;
			
				Rect rightbuttonpixlh = guiTexture.pixelInset;
				rightbuttonpixlh.height = guiTexture.pixelInset.height + 135;
				guiTexture.pixelInset = rightbuttonpixlh;
			}		
		}
				
		// This test reads the possibly updated x. The first block only raises x, so a rectangle it
		// moved cannot enter here, and a start of exactly 240 matches neither block.
		if(guiTexture.pixelInset.x < 240) {
			if(Screen.width == 1024){
				Rect actionbuttonpixlx = guiTexture.pixelInset;
				actionbuttonpixlx.x = guiTexture.pixelInset.x + 25;
				guiTexture.pixelInset = actionbuttonpixlx;
	
				Rect actionbuttonpixly = guiTexture.pixelInset;
				actionbuttonpixly.y = guiTexture.pixelInset.y + 130;
				guiTexture.pixelInset = actionbuttonpixly;

				Rect actionbuttonpixlw = guiTexture.pixelInset;
				actionbuttonpixlw.width = guiTexture.pixelInset.width + 60;
				guiTexture.pixelInset = actionbuttonpixlw;

				Rect actionbuttonpixlh = guiTexture.pixelInset;
				actionbuttonpixlh.height = guiTexture.pixelInset.height + 60;
				guiTexture.pixelInset = actionbuttonpixlh;
			}
			
			if(Screen.width == 960){
				Rect actionbuttonpixlx = guiTexture.pixelInset;
				actionbuttonpixlx.x = guiTexture.pixelInset.x + 25;
				guiTexture.pixelInset = actionbuttonpixlx;
				
				Rect leftbuttonpixlx = guiTexture.pixelInset;
				leftbuttonpixlx.y = guiTexture.pixelInset.y + 10;
				guiTexture.pixelInset = leftbuttonpixlx;
				
				Rect actionbuttonpixlw = guiTexture.pixelInset;
				actionbuttonpixlw.width = guiTexture.pixelInset.width + 120;
				guiTexture.pixelInset = actionbuttonpixlw;
				
				Rect actionbuttonpixlh = guiTexture.pixelInset;
				actionbuttonpixlh.height = guiTexture.pixelInset.height + 120;
				guiTexture.pixelInset = actionbuttonpixlh;
			}
		}

		// Taken after the adjustments. The center is the corner plus half the width and half the
		// height.
		startingPosition = new Vector2(guiTexture.pixelInset.x, guiTexture.pixelInset.y);
		startingScreenCenter = new Vector2(guiTexture.pixelInset.x + (guiTexture.pixelInset.width * 0.5f),guiTexture.pixelInset.y + (guiTexture.pixelInset.height * 0.5f));
	}
	
	public void Main () {
		
		
	}
}
