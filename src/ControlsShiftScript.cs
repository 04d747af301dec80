/*
 * Switches the player between walking and driving one of fourteen vehicles, using static numbers
 * that every copy of this script shares. When the object tagged "Super" enters a vehicle spot's
 * trigger, that spot writes its number into vehicleno and shows the prompt. Leaving the trigger
 * clears the number. SittingButtonClick reads the number and hides the parked vehicle under
 * Players2. It spawns a drivable prefab from Resources in its place, removes the walking player,
 * and switches the UI control set and the camera follow mode. DoorButtonClick reverses this: it
 * spawns a walking player at a tagged spot, removes the driven copy through a component it finds
 * in the scene, and shows the parked vehicle again at a shared parking spot. The calls must come
 * in the order enter, sit, door, because each step relies on the number and the objects the
 * previous step left behind.
 */
using EVP;
using SWS;
using UnityEngine;
using UnityStandardAssets.Utility;
using UnityEngine.UI;

/// <summary>
/// Lets the player on foot enter one of fourteen placed vehicles. A trigger on each vehicle's spot
/// records which vehicle the player stands near, the sit button swaps in that vehicle's controls
/// and camera, and the door button puts the player back on foot and parks the vehicle at a fixed
/// spot.
/// </summary>
public class ControlsShiftScript : MonoBehaviour
{
    /// <summary>
    /// Prompt object that OnTriggerEnter shows and OnTriggerExit hides. Every SittingButtonClick
    /// branch also hides it, so it is gone while the player drives and only comes back when a
    /// vehicle trigger is entered again. Each copy of the script holds its own reference, while
    /// vehiclenoMap and vehicleno are shared by all copies.
    /// </summary>
    public GameObject CarGateButton;
    /// <summary>
    /// Camera holder whose follow mode both button handlers switch in every branch, by enabling one
    /// of two follow components and disabling the other. Nothing in this class moves it directly,
    /// so its motion comes only from whichever follow component is enabled.
    /// </summary>
    public GameObject MainCamra;
    /// <summary>
    /// UI control sets. Every sit or door branch first hides all entries and then shows exactly
    /// one, so after any branch runs, only one set is visible. Entries past index 3 are only ever
    /// hidden here and never shown.
    /// </summary>
    public GameObject[] Controls;
    /// <summary>
    /// Static, so every instance of this script shares one value. 0 means the player is near no
    /// vehicle. 1 to 14 name the vehicle whose trigger was entered last, and each value picks a
    /// Players2 child, a prefab and a set of scene tags in the two button handlers.
    /// </summary>
    public static int vehicleno = 0;
    /// <summary>
    /// Parent whose children are the fourteen parked vehicles. The children are never destroyed
    /// here. A sit click hides one, and the door click moves that same child to a parking spot and
    /// shows it again, so the player can enter it again later.
    /// </summary>
    public GameObject Players2;
    /// <summary>
    /// Static value that other scripts can read while the player is seated. SittingButtonClick sets
    /// it, and DoorButtonClick and leaving a trigger set it back to 0.
    /// </summary>
    public static int vehiclenoMap;
    /// <summary>
    /// Static flag that only DestroyPlayer sets to true. Nothing in this class reads it or clears
    /// it.
    /// </summary>
    public static bool GateClick;
    // Start is called before the first frame update
    void Start()
    {
    }

  
/// <summary>
/// Only the object tagged "Super" opens the sit prompt. This object's own tag picks the vehicle
/// number, so each vehicle spot needs exactly one of the fourteen tags checked here, or entering
/// its trigger does nothing.
/// </summary>
private void OnTriggerEnter(Collider othr)
{
   
    // The tags come in groups of three, car then bicycle then motorbike, giving numbers 1-3, 4-6
    // and 7-9. After that come 10 and 11 for two more cars and 12-14 for the "Scar", "Sb" and "Sk"
    // car, bicycle and motorbike.
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarT"))
    {
        // Showing the prompt and writing the number happen together, so the prompt and a usable
        // number from 1 to 14 appear at the same moment.
        CarGateButton.SetActive(true);
        // Example: entering a spot tagged "CarT" stores 1 here. A sit click then takes the first
        // branch of SittingButtonClick and spawns "Car Boy01" where Players2 child 0 stood.
        vehicleno = 1;
        // Logs the chosen number to the Unity console, which is the only trace of which branch
        // matched.
        print("Vehicleno" + vehicleno);
    }
        // These checks are separate ifs, not else-ifs, so all fourteen run on every enter. A
        // GameObject has a single tag, so at most one of them can match for a given spot.
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 2;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 3;
        print("Vehicleno" + vehicleno);
    }

    // The second group starts at 4, so "CarTT" pairs with Players2 child 3 and the "CAR2" marker
    // in SittingButtonClick.
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 4;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 5;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 6;
        print("Vehicleno" + vehicleno);
    }
    // Number 7 is the third group's car. When the player sits, it uses Players2 child 6 and the
    // "CAR3" marker.
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 7;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleTTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 8;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeTTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 9;
        print("Vehicleno" + vehicleno);
    }
    // Number 10 goes with Players2 child 9 and the "CAR4" marker, and 11 goes with child 10 and
    // "CAR5".
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 10;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTTTT"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 11;
        print("Vehicleno" + vehicleno);
    }
    // The last group keeps the car, bicycle, motorbike order. 12 pairs with Players2 child 11 and
    // Controls[1], 13 with child 12 and Controls[2], and 14 with child 13 and Controls[3].
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Scar"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 12;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Sb"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 13;
        print("Vehicleno" + vehicleno);
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Sk"))
    {
        CarGateButton.SetActive(true);
        vehicleno = 14;
        print("Vehicleno" + vehicleno);
    }
}

/// <summary>
/// Leaving the trigger hides the prompt and clears the shared number, so a later sit or door click
/// with vehicleno at 0 matches no branch and does nothing.
/// </summary>
private void OnTriggerExit(Collider othr)
{
    // Exit tests this object's own tag, not the value in vehicleno. Leaving any tagged spot
    // therefore resets the shared number to 0, whichever spot set it.
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarT"))
    {
        // Hides the same prompt object that OnTriggerEnter showed for this spot.
        CarGateButton.SetActive(false);
        vehicleno = 0;
        // vehiclenoMap goes back to 0 along with vehicleno, so for this tag both shared values
        // read as no vehicle once the walking player leaves.
        vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
        vehiclenoMap = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
        vehiclenoMap = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
        vehiclenoMap = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
        vehiclenoMap = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
        vehiclenoMap = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
    }
    if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BicycleTTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("BikeTTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("CarTTTTT"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        // The three spots tagged "Scar", "Sb" and "Sk" reset the shared values the same way as the
        // groups above.
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Scar"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Sb"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
        if (othr.gameObject.CompareTag("Super") && gameObject.CompareTag("Sk"))
    {
        CarGateButton.SetActive(false);
        vehicleno = 0;
            vehiclenoMap = 0;
        }
    }




/// <summary>
/// Called by the sit button. It reads the number left by the last trigger entered, so it depends on
/// OnTriggerEnter having run first and on the player not having left that trigger since.
/// </summary>
public void SittingButtonClick()
    {
        // Any value other than 1 to 14 matches none of these branches, including the 0 left by
        // OnTriggerExit. The click then changes nothing, not even vehiclenoMap.
        if (vehicleno == 1)
        {
            // Each branch hides every entry in Controls before showing one. Index 1 is used for
            // cars, 2 for bicycles and 3 for motorbikes, so Controls must have at least four
            // entries in that order.
            vehiclenoMap = 1;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // The PlayerPrefs key is "Player" followed by the number, e.g. "Player4" for vehicle
            // 4. The extra "Player car1" object is spawned at the "CAR1" marker only the first
            // time, and since the flag is saved it persists across sessions.
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                // Resources.Load finds the asset by its path under a Resources folder, and
                // Instantiate clones it. The as cast gives the clone as a GameObject, or null if
                // the loaded object is not one.
                GameObject player = Instantiate(Resources.Load("Player car1")) as GameObject;
                // The marker is looked up twice, once for position and once for rotation. The
                // scene needs an object tagged "CAR1". If several share the tag, this code does
                // not control which one FindGameObjectWithTag returns.
                player.transform.position = GameObject.FindGameObjectWithTag("CAR1").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("CAR1").transform.rotation;
                // The flag is written only after the spawn. A missing key reads as 0 through
                // GetInt's default, which is what lets the very first sit reach the spawn.
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            // Shown after the loop above, so the car set ends up as the only visible entry of
            // Controls.
            Controls[1].SetActive(true);
            // Removes the on-foot player object. FindGameObjectWithTag returns null if no "Super"
            // object exists, so a second click after this point fails here.
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Players2 child n-1 belongs to vehicle n. It is hidden here and a playable copy is
            // spawned at the same position and rotation, so the child order under Players2 must
            // match the numbering used in OnTriggerEnter.
            Players2.transform.GetChild(0).gameObject.SetActive(false);
            // The drivable car copy is held only in this local variable, which is dropped when the
            // method returns. For car numbers, DoorButtonClick removes the driven car through the
            // VehicleStandardInput it finds in the scene.
            GameObject player2 = Instantiate(Resources.Load("Car Boy01")) as GameObject;
            // Child 0 was hidden just above, but a hidden object keeps its transform. The copy
            // therefore takes the exact place and heading of the parked car it replaces.
            player2.transform.position = Players2.transform.GetChild(0).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(0).transform.rotation;
            // Cars use SmoothFollow1, while bicycles, motorbikes and the on-foot player use
            // SmoothFollow. Both components must be on MainCamra, because exactly one of them is
            // enabled per mode.
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        }
        else if (vehicleno == 2)
        {
            // Bicycles have no PlayerPrefs spawn step. Only cars and motorbikes place a "Player
            // ..." object at a marker.
            vehiclenoMap = 2;
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            print("Vehicleno" + vehicleno);
            CarGateButton.SetActive(false);
            Controls[2].SetActive(true);
            // Destroy takes effect at the end of the frame, so the walking player still exists for
            // the rest of this call.
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            Players2.transform.GetChild(1).gameObject.SetActive(false);
            // "Bicycle Boy01" is the rideable copy. DoorButtonClick removes it through
            // CollisionDetection.DestroyBicycle, since no reference to it is kept here.
            GameObject player2 = Instantiate(Resources.Load("Bicycle Boy01")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(1).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(1).transform.rotation;
            // Both follow flags are set rather than one, so the camera ends in the bicycle mode
            // whatever mode was active before the click.
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 3)
        {
            vehiclenoMap = 3;
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Motorbikes use the "B1", "B2" and "B3" markers for the "Player bike1" spawn, in the
            // same way cars use "CAR1" to "CAR5".
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                // For vehicle 3 the saved key is "Player3", so this "Player bike1" appears at "B1"
                // only on the first sit at that spot.
                GameObject player = Instantiate(Resources.Load("Player bike1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("B1").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("B1").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[3].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            Players2.transform.GetChild(2).gameObject.SetActive(false);
            // The drivable motorbike. DoorButtonClick later removes it through
            // BikeCamera.DestroyBike.
            GameObject player2 = Instantiate(Resources.Load("Motorbike Boy01")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(2).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(2).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 4)
        {
            vehiclenoMap = 4;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Key "Player4" is separate from "Player1", so each car spot spawns its own "Player
            // car1" once, here at "CAR2".
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                GameObject player = Instantiate(Resources.Load("Player car1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("CAR2").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("CAR2").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[1].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 4 hides child 3 and spawns "Car Boy02" in its place.
            Players2.transform.GetChild(3).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Car Boy02")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(3).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(3).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        }
        else if (vehicleno == 5)
        {
            vehiclenoMap = 5;
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            CarGateButton.SetActive(false);
            Controls[2].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 5 hides child 4 and spawns "Bicycle Boy02", with no marker spawn before it,
            // as with vehicle 2.
            Players2.transform.GetChild(4).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Bicycle Boy02")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(4).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(4).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 6)
        {
            vehiclenoMap = 6;
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                // Vehicle 6 uses the "B2" marker under key "Player6".
                GameObject player = Instantiate(Resources.Load("Player bike1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("B2").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("B2").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[3].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 6 hides child 5 and spawns "Motorbike Boy02".
            Players2.transform.GetChild(5).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Motorbike Boy02")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(5).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(5).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 7)
        {
            vehiclenoMap = 7;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Vehicle 7 spawns its one-time object at "CAR3" under key "Player7".
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                GameObject player = Instantiate(Resources.Load("Player car1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("CAR3").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("CAR3").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[1].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 7 hides child 6 and spawns "Car Boy03".
            Players2.transform.GetChild(6).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Car Boy03")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(6).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(6).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        }
        else if (vehicleno == 8)
        {
            vehiclenoMap = 8;
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            CarGateButton.SetActive(false);
            Controls[2].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 8 hides child 7 and spawns "Bicycle Boy03".
            Players2.transform.GetChild(7).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Bicycle Boy03")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(7).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(7).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 9)
        {
            vehiclenoMap = 9;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Vehicle 9 uses the "B3" marker under key "Player9", the last of the motorbike
            // markers.
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                GameObject player = Instantiate(Resources.Load("Player bike1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("B3").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("B3").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[3].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 9 hides child 8 and spawns "Motorbike Boy03".
            Players2.transform.GetChild(8).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Motorbike Boy03")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(8).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(8).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        } 
        else if (vehicleno == 10)
        {
            vehiclenoMap = 10;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Vehicle 10 uses "CAR4". The number is appended as text, so the key is "Player10",
            // which is distinct from "Player1".
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                GameObject player = Instantiate(Resources.Load("Player car1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("CAR4").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("CAR4").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[1].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 10 hides child 9 and spawns "Car Boy04".
            Players2.transform.GetChild(9).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Car Boy04")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(9).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(9).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        } 
        else if (vehicleno == 11)
        {
            vehiclenoMap = 11;
            print("Vehicleno" + vehicleno);
            
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Vehicle 11 uses "CAR5", the last car marker, under key "Player11".
            if (PlayerPrefs.GetInt("Player" + vehicleno) == 0)
            {
                GameObject player = Instantiate(Resources.Load("Player car1")) as GameObject;
                player.transform.position = GameObject.FindGameObjectWithTag("CAR5").transform.position;
                player.transform.rotation = GameObject.FindGameObjectWithTag("CAR5").transform.rotation;
                PlayerPrefs.SetInt("Player" + vehicleno, 1);
            }
            CarGateButton.SetActive(false);
            Controls[1].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            // Vehicle 11 hides child 10 and spawns "Car Boy05".
            Players2.transform.GetChild(10).gameObject.SetActive(false);
            GameObject player2 = Instantiate(Resources.Load("Car Boy05")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(10).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(10).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        }
        else if (vehicleno == 12)
        {
            // Vehicles 12 to 14 spawn their "... S" prefabs and skip the one-time PlayerPrefs
            // spawn.
            vehiclenoMap = 12;
            print("Vehicleno" + vehicleno);
           
           foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            CarGateButton.SetActive(false);
            // Vehicle 12 is a car, so it takes Controls[1] and the SmoothFollow1 camera, like 1,
            // 4, 7, 10 and 11.
            Controls[1].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            Players2.transform.GetChild(11).gameObject.SetActive(false);
            // Spawned at child 11's place. DoorButtonClick removes it through
            // VehicleStandardInput.DestroyCar, like the other cars.
            GameObject player2 = Instantiate(Resources.Load("Car S")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(11).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(11).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = false;
            MainCamra.GetComponent<SmoothFollow1>().enabled = true;

            
        }
        else if (vehicleno == 13)
        {
            vehiclenoMap = 13;
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            print("Vehicleno" + vehicleno);
            CarGateButton.SetActive(false);
            // Vehicle 13 is a bicycle and shows Controls[2].
            Controls[2].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            Players2.transform.GetChild(12).gameObject.SetActive(false);
            // Removed later through CollisionDetection.DestroyBicycle, like the other bicycles.
            GameObject player2 = Instantiate(Resources.Load("Bicycle S")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(12).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(12).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }
        else if (vehicleno == 14)
        {
            vehiclenoMap = 14;
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            CarGateButton.SetActive(false);
            // Vehicle 14 is a motorbike and shows Controls[3].
            Controls[3].SetActive(true);
            Destroy(GameObject.FindGameObjectWithTag("Super").gameObject);

            Players2.transform.GetChild(13).gameObject.SetActive(false);
            // Removed later through BikeCamera.DestroyBike, like the other motorbikes.
            GameObject player2 = Instantiate(Resources.Load("Motorbike S")) as GameObject;
            player2.transform.position = Players2.transform.GetChild(13).transform.position;
            player2.transform.rotation = Players2.transform.GetChild(13).transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;

        }




    }

/// <summary>
/// Called by the door button. vehiclenoMap is cleared first, so it reads 0 even if vehicleno
/// matches no branch. vehicleno itself is left as it is, so the prompt state still points at the
/// same vehicle.
/// </summary>
public void DoorButtonClick()
    {
        vehiclenoMap = 0;
        // This reads the same vehicleno that the sit click used. If it is 0, for instance after
        // OnTriggerExit, none of the branches below run and only vehiclenoMap changes.
        if (vehicleno == 1)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            // Controls index 0 holds the on-foot controls. The "Gangster" prefab is the new
            // on-foot player, spawned at a tagged spot that depends on the kind of vehicle:
            // "Position" for cars, "Position1" for bicycles and "Position2" for motorbikes.
            Controls[0].SetActive(true);
            // A fresh walking player is spawned from Resources because SittingButtonClick
            // destroyed the old one instead of hiding it. The vehicle triggers and the sit handler
            // find the walking player by the "Super" tag, so the next enter and sit depend on this
            // prefab having that tag.
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            // Rotation is copied too, so the new player faces the way the "Position" marker faces.
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Removes the driven copy through the first VehicleStandardInput found in the scene.
            // If more than one exists, which one is used is not controlled here.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            
            // The hidden Players2 child is moved to the shared "Final1" spot for cars before it is
            // shown again, so every car parks on the same spot. Bicycles use "Final2" and
            // motorbikes use "Final3".
            Players2.transform.GetChild(0).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(0).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            // The car is shown only after it has been moved, so it appears at "Final1" rather than
            // at the place where it was hidden.
            Players2.transform.GetChild(0).gameObject.SetActive(true);

            // The parked car has its first child hidden and wheel rotation turned off on children
            // 1 to 4, so it stands still. This expects at least five children in that order.
            Players2.transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
            Players2.transform.GetChild(0).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(0).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(0).transform.GetChild(3).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(0).transform.GetChild(4).GetComponent<RotateWheel>().enabled = false;

            // Stops its Simple Waypoint System path so the parked car does not drive off. The
            // StoppringTraffic component is removed after the stop.
            Players2.transform.GetChild(0).GetComponent<SWS.splineMove>().Stop();
            // Destroy on a component removes only that component, at the end of the frame. The
            // parked car's GameObject stays in the scene.
            Destroy(Players2.transform.GetChild(0).GetComponent<StoppringTraffic>());

        }
        else if (vehicleno == 2)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position1").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position1").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // This needs an active CollisionDetection in the scene. DestroyBicycle is called on
            // whichever one FindObjectOfType returns.
            FindObjectOfType<CollisionDetection>().DestroyBicycle();

            // Bicycles are only moved and shown again. They have no wheel, spline or traffic parts
            // to turn off.
            Players2.transform.GetChild(1).transform.position = GameObject.FindGameObjectWithTag("Final2").transform.position;
            Players2.transform.GetChild(1).transform.rotation = GameObject.FindGameObjectWithTag("Final2").transform.rotation;
            // The bicycle becomes visible only after it has been placed at "Final2".
            Players2.transform.GetChild(1).gameObject.SetActive(true);
        }


        else if (vehicleno == 3)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position2").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position2").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // This needs an active BikeCamera in the scene, whose DestroyBike removes the driven
            // motorbike.
            FindObjectOfType<BikeCamera>().DestroyBike();

            Players2.transform.GetChild(2).transform.position = GameObject.FindGameObjectWithTag("Final3").transform.position;
            Players2.transform.GetChild(2).transform.rotation = GameObject.FindGameObjectWithTag("Final3").transform.rotation;
            Players2.transform.GetChild(2).gameObject.SetActive(true);

            // Motorbikes hide the fifth child under their first child and stop wheels on children
            // 1 and 2 only, so the child layout differs from the cars.
            Players2.transform.GetChild(2).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            Players2.transform.GetChild(2).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(2).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;

            // The path is stopped on the parked motorbike, which is the Players2 child, not the
            // driven copy removed above.
            Players2.transform.GetChild(2).GetComponent<SWS.splineMove>().Stop();
            // Motorbikes carry StoppringTraffic1 rather than StoppringTraffic.
            Destroy(Players2.transform.GetChild(2).GetComponent<StoppringTraffic1>());
        }
        // This starts a new chain, separate from the one that handles 1 to 3. Values 1 to 3
        // already matched above and cannot match again here, so behaviour is unchanged.
        if (vehicleno == 4)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // The same removal as vehicle 1. The driven copy is found by component type, not by
            // its number.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            

            Players2.transform.GetChild(3).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(3).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            Players2.transform.GetChild(3).gameObject.SetActive(true);

            // Vehicle 4 has the car layout of vehicle 1: its first child is hidden and RotateWheel
            // is turned off on children 1 to 4.
            Players2.transform.GetChild(3).transform.GetChild(0).gameObject.SetActive(false);
            Players2.transform.GetChild(3).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(3).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(3).transform.GetChild(3).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(3).transform.GetChild(4).GetComponent<RotateWheel>().enabled = false;

            Players2.transform.GetChild(3).GetComponent<SWS.splineMove>().Stop();
            Destroy(Players2.transform.GetChild(3).GetComponent<StoppringTraffic>());

        }
        else if (vehicleno == 5)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position1").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position1").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // The same steps as vehicle 2, but for Players2 child 4.
            FindObjectOfType<CollisionDetection>().DestroyBicycle();

            Players2.transform.GetChild(4).transform.position = GameObject.FindGameObjectWithTag("Final2").transform.position;
            Players2.transform.GetChild(4).transform.rotation = GameObject.FindGameObjectWithTag("Final2").transform.rotation;
            Players2.transform.GetChild(4).gameObject.SetActive(true);
        }


        else if (vehicleno == 6)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position2").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position2").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            FindObjectOfType<BikeCamera>().DestroyBike();

            Players2.transform.GetChild(5).transform.position = GameObject.FindGameObjectWithTag("Final3").transform.position;
            Players2.transform.GetChild(5).transform.rotation = GameObject.FindGameObjectWithTag("Final3").transform.rotation;
            Players2.transform.GetChild(5).gameObject.SetActive(true);

            // Vehicle 6 has the motorbike layout of vehicle 3.
            Players2.transform.GetChild(5).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            Players2.transform.GetChild(5).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(5).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;

            Players2.transform.GetChild(5).GetComponent<SWS.splineMove>().Stop();
            Destroy(Players2.transform.GetChild(5).GetComponent<StoppringTraffic1>());
        }

        // This also starts a new chain. Only one branch can match a given vehicleno.
        if (vehicleno == 7)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 7 parks child 6 at "Final1" after the driven car is removed.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            

            Players2.transform.GetChild(6).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(6).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            Players2.transform.GetChild(6).gameObject.SetActive(true);

            Players2.transform.GetChild(6).transform.GetChild(0).gameObject.SetActive(false);
            Players2.transform.GetChild(6).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(6).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(6).transform.GetChild(3).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(6).transform.GetChild(4).GetComponent<RotateWheel>().enabled = false;

            Players2.transform.GetChild(6).GetComponent<SWS.splineMove>().Stop();
            Destroy(Players2.transform.GetChild(6).GetComponent<StoppringTraffic>());

        }
        else if (vehicleno == 8)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position1").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position1").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 8 parks child 7 at "Final2" after the driven bicycle is removed.
            FindObjectOfType<CollisionDetection>().DestroyBicycle();

            Players2.transform.GetChild(7).transform.position = GameObject.FindGameObjectWithTag("Final2").transform.position;
            Players2.transform.GetChild(7).transform.rotation = GameObject.FindGameObjectWithTag("Final2").transform.rotation;
            Players2.transform.GetChild(7).gameObject.SetActive(true);
        }


        else if (vehicleno == 9)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position2").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position2").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            FindObjectOfType<BikeCamera>().DestroyBike();

            Players2.transform.GetChild(8).transform.position = GameObject.FindGameObjectWithTag("Final3").transform.position;
            Players2.transform.GetChild(8).transform.rotation = GameObject.FindGameObjectWithTag("Final3").transform.rotation;
            Players2.transform.GetChild(8).gameObject.SetActive(true);

            // Vehicle 9 has the motorbike layout of vehicles 3 and 6.
            Players2.transform.GetChild(8).transform.GetChild(0).transform.GetChild(4).gameObject.SetActive(false);
            Players2.transform.GetChild(8).GetComponent<SWS.splineMove>().Stop();
            Players2.transform.GetChild(8).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(8).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(8).GetComponent<SWS.splineMove>().Stop();
            // As with vehicle 3, the motorbike numbers remove StoppringTraffic1 from the parked
            // child.
            Destroy(Players2.transform.GetChild(8).GetComponent<StoppringTraffic1>());
        }
        else if (vehicleno == 10)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 10 parks child 9 at "Final1" with the full car layout.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            

            Players2.transform.GetChild(9).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(9).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            Players2.transform.GetChild(9).gameObject.SetActive(true);

            Players2.transform.GetChild(9).transform.GetChild(0).gameObject.SetActive(false);
            Players2.transform.GetChild(9).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(9).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(9).transform.GetChild(3).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(9).transform.GetChild(4).GetComponent<RotateWheel>().enabled = false;

            Players2.transform.GetChild(9).GetComponent<SWS.splineMove>().Stop();
            Destroy(Players2.transform.GetChild(9).GetComponent<StoppringTraffic>());

        }
        else if (vehicleno == 11)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 11 parks child 10 at "Final1" with the full car layout.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            

            Players2.transform.GetChild(10).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(10).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            Players2.transform.GetChild(10).gameObject.SetActive(true);

            Players2.transform.GetChild(10).transform.GetChild(0).gameObject.SetActive(false);
            Players2.transform.GetChild(10).transform.GetChild(1).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(10).transform.GetChild(2).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(10).transform.GetChild(3).GetComponent<RotateWheel>().enabled = false;
            Players2.transform.GetChild(10).transform.GetChild(4).GetComponent<RotateWheel>().enabled = false;

            Players2.transform.GetChild(10).GetComponent<SWS.splineMove>().Stop();
            Destroy(Players2.transform.GetChild(10).GetComponent<StoppringTraffic>());

        }
        else if (vehicleno == 12)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 12 is removed as a car, through VehicleStandardInput.
            FindObjectOfType<VehicleStandardInput>().DestroyCar();

            

            // Vehicle 12 is only moved back and shown again. Its wheels, path and traffic
            // components are left as they are.
            Players2.transform.GetChild(11).transform.position = GameObject.FindGameObjectWithTag("Final1").transform.position;
            Players2.transform.GetChild(11).transform.rotation = GameObject.FindGameObjectWithTag("Final1").transform.rotation;
            Players2.transform.GetChild(11).gameObject.SetActive(true);
        }
        else if (vehicleno == 13)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position1").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position1").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 13 parks child 12 at "Final2". As with the other bicycles, nothing more is
            // turned off.
            FindObjectOfType<CollisionDetection>().DestroyBicycle();

            Players2.transform.GetChild(12).transform.position = GameObject.FindGameObjectWithTag("Final2").transform.position;
            Players2.transform.GetChild(12).transform.rotation = GameObject.FindGameObjectWithTag("Final2").transform.rotation;
            Players2.transform.GetChild(12).gameObject.SetActive(true);

        }


        else if (vehicleno == 14)
        {
            print("Vehicleno" + vehicleno);
            foreach (var item in Controls)
            {
                item.SetActive(false);
            }
            Controls[0].SetActive(true);
            GameObject player2 = Instantiate(Resources.Load("Gangster")) as GameObject;
            player2.transform.position = GameObject.FindGameObjectWithTag("Position2").transform.position;
            player2.transform.rotation = GameObject.FindGameObjectWithTag("Position2").transform.rotation;
            MainCamra.GetComponent<SmoothFollow>().enabled = true;
            MainCamra.GetComponent<SmoothFollow1>().enabled = false;
            // Vehicle 14 is removed as a motorbike, through BikeCamera.
            FindObjectOfType<BikeCamera>().DestroyBike();

            Players2.transform.GetChild(13).transform.position = GameObject.FindGameObjectWithTag("Final3").transform.position;
            Players2.transform.GetChild(13).transform.rotation = GameObject.FindGameObjectWithTag("Final3").transform.rotation;
            // Vehicle 14 is only moved to "Final3" and shown. Unlike 3, 6 and 9, its wheels, path
            // and traffic parts are left as they are.
            Players2.transform.GetChild(13).gameObject.SetActive(true);
        }




    }

    /// <summary>
    /// Only sets the shared GateClick flag. Nothing is destroyed here.
    /// </summary>
    public void DestroyPlayer()
    {
        // The flag is static, so any script can read it as ControlsShiftScript.GateClick. It stays
        // true until some other code resets it.
        GateClick = true;
    }

    /// <summary>
    /// Reactivates this object, for example from a UI event. It has no effect once the object is
    /// already active.
    /// </summary>
    public void OnTraffic()
    {
        
        // An inactive object gets no trigger messages. Activating this object lets its trigger
        // receive OnTriggerEnter and OnTriggerExit again.
        gameObject.SetActive(true);
    }
}
