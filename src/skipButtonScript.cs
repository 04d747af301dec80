/*
 * Hides the main camera and a button at start. The skip handler enables BusSelectionScriptNew on
 * _Manager, restores both, and hides the Skip object and itself.
 */
using UnityEngine;

public class skipButtonScript : MonoBehaviour {

	public GameObject maincmra;
	public GameObject Button;
	private GameObject st;
	void Start () {

		maincmra.SetActive(false);
		Button.SetActive(false);
		st = this.gameObject;
		
	}

	public void skipButton(){
		GameObject.Find("_Manager").GetComponent<BusSelectionScriptNew>().enabled = true;
		maincmra.SetActive(true);
		Button.SetActive(true);
		GameObject.Find("Skip").SetActive (false);
		st.SetActive(false);
	}
}
