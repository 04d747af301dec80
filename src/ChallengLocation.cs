/*
 * Issues a kill-enemy challenge: a "Super"-tagged collider entering shows the mission dialog, and
 * okButton then activates the enemy with its Chase component enabled and hides both the dialog and
 * the location point.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChallengLocation : MonoBehaviour
{
       
	public GameObject MissionKillEnemyDialoge;
    public GameObject ChallengLocationPoint;
    public GameObject enemy;
    public GameObject MapCanvas;
    // Use this for initialization
    void Start ()
    {
		
	}
    private void OnTriggerEnter(Collider other)//issuing Challenge
    {
        if(other.gameObject.tag=="Super")
        {
            // Disabling the collider keeps the challenge from being issued again.
            gameObject.GetComponent<BoxCollider>().enabled=false;
            Destroy(MapCanvas.transform.GetChild(5).gameObject);
            MissionKillEnemyDialoge.SetActive(true);
        }
    }
    public void okButton()
    {
        enemy.SetActive(true);
        enemy.GetComponent<Chase>().enabled = true;
        MissionKillEnemyDialoge.SetActive(false);
        ChallengLocationPoint.SetActive(false);
    }

}
