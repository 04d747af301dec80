/*
 * On the first trigger contact with a CrashPlane-tagged collider, hides the gameplay buttons,
 * freezes scaled time and shows the video button. iscomplete stops later contacts from repeating
 * this.
 */
using UnityEngine;

public class videoBtnOn : MonoBehaviour {
    public GameObject videoBtn;
    private bool iscomplete = true;


    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "CrashPlane")
        {
            if (iscomplete)
            {
                FindObjectOfType<GameplayScript>().HideGameButtons();
                Time.timeScale = 0;
                iscomplete = false;
                videoBtn.SetActive(true);
            }
        }


    }
}
