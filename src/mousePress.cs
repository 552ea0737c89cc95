/*
 * Handles clicks on menu buttons and on-screen controls. The public methods restart or leave the
 * game, quit, or open store pages. OnMouseDown checks the button string to reload a scene, set one
 * of four static direction flags, or open a page. The flags are shared by every instance.
 * OnMouseUp clears them all, so releasing any button stops every direction. Scene loads first
 * reset timeScale to 1 and set score.updateScore.
 */
using UnityEngine;

public class mousePress : MonoBehaviour {
	
	/// <summary>
	/// Compared with exact text in OnMouseDown; a value that matches no case makes a click do
	/// nothing.
	/// </summary>
	public string button;
	/// <summary>
	/// Static, so every instance writes the same flag; it stays true until any button is released.
	/// </summary>
	public static bool left;
	public static bool right;
	public static bool up;
	public static bool down;
	
	public void restartGame() {
		// Set to 1 before loading so the new scene runs at normal speed, whatever scale was set
		// before.
		Time.timeScale = 1;
		PauseMenu.paused = false;
		score.updateScore = true;
		Application.LoadLevel("Game");
	}
	public void mainMenu() {
		PauseMenu.paused = false;
		// Only this path sets listener volume back to 1.
		AudioListener.volume = 1f;
		Time.timeScale = 1;
		score.updateScore = true;
		Application.LoadLevel("Menu");
	}
	public void quitGame() {
		Application.Quit();
	}
	
	public void ccr2AD(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.citycarsracer2");
	}
	public void vdrAD(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=mobi.teltario.vdracing");
	}
	public void u3dAD(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.unlimitedracing3d");
	}
	
	void OnMouseDown() {
		if (button == "Restart") {
			Time.timeScale = 1;
			score.updateScore = true;
			Application.LoadLevel("Game");
		} else if (button == "Back to Main Menu") {
			Time.timeScale = 1;
			score.updateScore = true;
			Application.LoadLevel("Menu");
		}
		
		if (button == "upArrow") {
			up=true;
		} else if (button == "downArrow") {
			down=true;
		}
		
		if (button == "leftArrow") {
			left=true;
		} else if (button == "rightArrow") {
			right=true;
		} else if (button == "ad1") {
			print(gameObject.GetComponent<GUITexture>().pixelInset.width);
			// Shrinks the inset to zero size at mid-screen, so this texture disappears after the
			// click.
			gameObject.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width/2,0,0*Screen.width,0*Screen.width);
			print(gameObject.GetComponent<GUITexture>().pixelInset.width);
			Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.illegalracing");
		} else if (button == "ad2") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.citycarsracer");
		} else if (button == "ad3") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.truckracing");
		} else if (button == "ad0") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.unlimitedracing3d");
		} else if (button == "ad-1") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=ro.teltario.sixthgear");
		}
	}
	
	/// <summary>
	/// Clears all four flags, not just the one this button set.
	/// </summary>
	void OnMouseUp() {
		up=false;
		down=false;
		left=false;
		right=false;
	}
}
