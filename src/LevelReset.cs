/*
 * Reloads the first currently loaded scene when this object is clicked through the UI event
 * system.
 */
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class LevelReset : MonoBehaviour, IPointerClickHandler {

	public void OnPointerClick (PointerEventData data)
    {
        SceneManager.LoadScene(SceneManager.GetSceneAt(0).path);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
