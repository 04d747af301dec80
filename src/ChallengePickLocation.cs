/*
 * Stages a challenge pickup: Start hides Enemy, and a "Super"-tagged collider entering shows
 * SuitedMan, a camera view and the mission dialog. okButton activates ChallengeLocation, shows
 * Enemy through ChallengeLoctionCameraView after 1.5 seconds, then hides the enemy, the suited man
 * and both camera views 1.5 seconds after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengePickLocation : MonoBehaviour
{
    // Use this for initialization
	public GameObject ChallengeLocation;
    public GameObject ChallengeLoctionCameraView;
    public GameObject ChallengePickLoctionCameraView;
    public GameObject SuitedMan;
    public GameObject MissionDialog;
    public GameObject Enemy;
    public GameObject MapCanvas;
    void Start ()
    {
        Enemy.SetActive(false);
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Super")
        {
            print("Coming");
            transform.GetChild(0).gameObject.SetActive(false);
            this.GetComponent<BoxCollider>().enabled = false;
            SuitedMan.SetActive(true);
            ChallengePickLoctionCameraView.SetActive(true);
            // Removes the sixth child of MapCanvas by index, and ChallengLocation's trigger
            // removes whatever child sits at that same index.
            Destroy(MapCanvas.transform.GetChild(5).gameObject);
            MissionDialog.SetActive(true);
        }
    }
    private void Challange()
    {
        Enemy.SetActive(true);
        ChallengePickLoctionCameraView.SetActive(false);
        ChallengeLoctionCameraView.SetActive(true);
        Invoke("Challange1", 1.5f);
    }
    private void Challange1()
    {
        ChallengePickLoctionCameraView.SetActive(false);
        ChallengeLoctionCameraView.SetActive(false);
        Enemy.SetActive(false);
        SuitedMan.SetActive(false);
    }
    public void okButton()
    {
        ChallengeLocation.SetActive(true);
        MissionDialog.SetActive(false);
        Invoke("Challange", 1.5f);
    }
}
