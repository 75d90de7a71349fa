using UnityEngine;

public class exitScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Hooked to the exit button; Application.Quit has no effect in the editor.
	/// </summary>
	public void GameQuit()
    {
        Application.Quit();
    }
}
