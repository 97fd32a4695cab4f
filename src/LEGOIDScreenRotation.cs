/*
 * A MonoBehaviour that locks the screen to the orientation desiredState asks for by rewriting
 * Unity's autorotation flags on every frame. Start seeds currentOrientation from the device.
 * Update then either follows device readings, mapping the other axis onto the landscape or
 * portrait one, or applies a fixed orientation. In both cases it hands the result to the static
 * SetOrientation, which enables one rotation direction, or all four, and switches to AutoRotation.
 */
using UnityEngine;

public class LEGOIDScreenRotation : MonoBehaviour
{
	public SCREEN_ROTATION desiredState;
	public bool done;
	
	private DeviceOrientation currentOrientation;
	private LEGOIDFacade legoID;
	
	private void Start()
	{
	 	// When the device reports Unknown, the check below substitutes a side, so Update compares
	 	// against a real orientation.
	 	currentOrientation = Input.deviceOrientation;
		
		// Handle the 'unknown' start case
		if (currentOrientation == DeviceOrientation.Unknown)
		{
			// A screen wider than tall counts as landscape: 1024 by 768 gives LandscapeLeft, while
			// 768 by 1024 or equal sides give Portrait.
			if (Screen.width > Screen.height)
			{
				currentOrientation = DeviceOrientation.LandscapeLeft;
			}
			else
			{
				currentOrientation = DeviceOrientation.Portrait;
			}
		}
	}

	private void Update ()
	{
		Debug.Log ("Screen instance is " + Screen.autorotateToLandscapeLeft);
		
		if (desiredState == SCREEN_ROTATION.LANDSCAPE_AUTO || desiredState == SCREEN_ROTATION.AUTO)
		{
			// Check for an orientation event
			if (Input.deviceOrientation != currentOrientation)
			{
				Debug.Log ("Current orientation is " + Input.deviceOrientation);

                // A portrait reading becomes LandscapeRight and an upside-down one LandscapeLeft.
                // currentOrientation stores the raw reading, so the next frame with the same
                // reading falls through to the keep-side call below.
                if (Input.deviceOrientation == DeviceOrientation.Portrait) {
					currentOrientation = Input.deviceOrientation;
					SetOrientation (DeviceOrientation.LandscapeRight);
					return;
				} else if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown) {
					currentOrientation = Input.deviceOrientation;
					SetOrientation (DeviceOrientation.LandscapeLeft);
					return;
				} else if (Input.deviceOrientation != DeviceOrientation.FaceDown && Input.deviceOrientation != DeviceOrientation.FaceUp) {
					currentOrientation = Input.deviceOrientation;
					SetOrientation (currentOrientation);
					return;
				}
			}
			
            // Reached on any frame with no orientation change to handle, including face-up or
            // face-down readings. It keeps the side the last reading gave, else LandscapeLeft.
            SetOrientation (currentOrientation == DeviceOrientation.Portrait || currentOrientation == DeviceOrientation.LandscapeRight ? DeviceOrientation.LandscapeRight : DeviceOrientation.LandscapeLeft);
			// done turns true only on frames that reach the fallback, not on frames that just
			// reacted to a new reading.
			done = true;
			return;
		}
		else if (desiredState == SCREEN_ROTATION.PORTRAIT_AUTO)
		{
			// Check for an orientation event
			if (Input.deviceOrientation != currentOrientation)
			{
				Debug.Log ("Current orientation is " + Input.deviceOrientation);
				// Unlike the landscape branch, this one stores the reading before branching, so a
				// face-up or face-down reading is kept and the fallback then picks Portrait for
				// it.
				currentOrientation = Input.deviceOrientation;

                if (currentOrientation == DeviceOrientation.LandscapeLeft) {
					SetOrientation (DeviceOrientation.Portrait);
					return;
				} else if (currentOrientation == DeviceOrientation.LandscapeRight) {
					SetOrientation (DeviceOrientation.PortraitUpsideDown);
					return;
				} else if (Input.deviceOrientation != DeviceOrientation.FaceDown && Input.deviceOrientation != DeviceOrientation.FaceUp) {
					SetOrientation (currentOrientation);
					return;
				}
			}
			
			// Keeps the side the last reading gave, else Portrait.
			SetOrientation (currentOrientation == DeviceOrientation.LandscapeRight || currentOrientation == DeviceOrientation.PortraitUpsideDown ? DeviceOrientation.PortraitUpsideDown : DeviceOrientation.Portrait);
			done = true;
			return;
		}
		else
		{
			// Fixed modes reapply their orientation on every frame and set done at once.
			if (desiredState == SCREEN_ROTATION.LANDSCAPE_NORMAL)
			{
				SetOrientation (DeviceOrientation.LandscapeLeft);
			}
			else if (desiredState == SCREEN_ROTATION.LANDSCAPE_INVERTED)
			{
				SetOrientation (DeviceOrientation.LandscapeRight);
			}
			else
			{
				// Only PORTRAIT_NORMAL and PORTRAIT_INVERTED reach here; PORTRAIT_INVERTED gives
				// PortraitUpsideDown.
				SetOrientation (desiredState == SCREEN_ROTATION.PORTRAIT_NORMAL ? DeviceOrientation.Portrait : DeviceOrientation.PortraitUpsideDown);
			}

			done = true;
			return;
		}
	}
	
	public static void SetOrientation(DeviceOrientation newOrientation)
	{
        switch (newOrientation) {
            case DeviceOrientation.Portrait:
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = false;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                break;
                
            case DeviceOrientation.PortraitUpsideDown:
                Screen.autorotateToPortrait = false;
                Screen.autorotateToPortraitUpsideDown = true;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                break;
                
            case DeviceOrientation.LandscapeLeft:
                Screen.autorotateToPortrait = false;
                Screen.autorotateToPortraitUpsideDown = false;
                Screen.autorotateToLandscapeLeft = true;
                Screen.autorotateToLandscapeRight = false;
                break;
                
            case DeviceOrientation.LandscapeRight:
                Screen.autorotateToPortrait = false;
                Screen.autorotateToPortraitUpsideDown = false;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = true;
                break;
            
            // Reached by Unknown, FaceUp and FaceDown, though Update only ever passes Unknown
            // here.
            default:
                // Allow every orientation
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = true;
                Screen.autorotateToLandscapeLeft = true;
                Screen.autorotateToLandscapeRight = true;
                break;
        }

		// Set after the flags, so the system rotates only into the directions just enabled.
		Screen.orientation = ScreenOrientation.AutoRotation;
	}
}
