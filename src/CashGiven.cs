/*
 * Plays a cash hand-over sequence: a "Super"-tagged collider entering shows Man and a camera view,
 * then the dialog after 1.5 seconds; OkButton shows the cash bag, hides the camera view after 1
 * second, and 1.5 seconds later triggers game completion.
 */
using UnityEngine;
using UnityEngine.UI;

public class CashGiven : MonoBehaviour
{
    #region Public Variable Declaration
    public GameObject Man;
    public GameObject ManCAshBag;
    public GameObject GiveCashDialog;
    public GameObject GiveCashCamView;
    #endregion


    // Use this for initialization
    void Start()
    {

    }


    #region OnTriggerEnter
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Super")//checking fro player collider
        {
            transform.GetChild(0).gameObject.SetActive(false);
            Man.SetActive(true);
            GiveCashCamView.SetActive(true);
            // Invoke finds the method by its string name, so renaming SomeDeleay stops the
            // sequence without a compile error.
            Invoke("SomeDeleay", 1.5f);

        }
    }
    private void SomeDeleay()
    {
       
        GiveCashDialog.SetActive(true);
    }
    #endregion
    #region Ok Button
    public void OkButton()
    {
        ManCAshBag.SetActive(true);
        GiveCashDialog.SetActive(false);
        Invoke("SomeDeleay1", 1f);
    }
    private void SomeDeleay1()
    {
        GiveCashCamView.SetActive(false);
        Invoke("comple", 1.5f);

    }
    private void comple()
    {
        FindObjectOfType<GameplayScript>().ShowGameComplete ();
    }
    #endregion
}
