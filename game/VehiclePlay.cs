/*
 * Runs the parking sequence for one vehicle. While the vehicle stays inside a trigger tagged
 * destination, a UI bar fills; once it is full, the vehicle is frozen and snapped onto that
 * target's parkingReference child, and a coroutine updates the shared GamePlay reach count and the
 * UI. Leaving the target empties the bar, a trigger named TruckInner toggles the static isLoading
 * flag, and CarReset returns a driven vehicle to the pose recorded in Start.
 */
using UnityEngine;
using System.Collections;
using EVP;
using UnityEngine.UI;

public class VehiclePlay : MonoBehaviour
{
    public bool isReached = false;
    public Image parkingProgress;
    AudioSource audioSource;
    public AudioClip parkedSound;
    GameObject MainCamera;
    /// <summary>
    /// Static, so every VehiclePlay shares one flag, and each Start clears it.
    /// </summary>
    static public bool isLoading = false;
    Vector3 startingPosition;
    Vector3 startingRotation;
    public bool isDriving = false;
    public GameObject alignBtn;

    void Start()
    {

        isReached = false;
        isLoading = false;
        if (GetComponent<AudioSource>())
        {
            audioSource = GetComponent<AudioSource>();
        }
        MainCamera = GameObject.Find("MainCamera");
        startingPosition = transform.position;
        startingRotation = transform.eulerAngles;

    }

    void OnTriggerStay(Collider colInfo)
    {
        if (colInfo.gameObject.tag == "destination" && !isReached)
        {
            // At 0.3 per second, the bar fills from empty in about 3.3 seconds of unbroken
            // contact; fillAmount stays within 0 to 1, so the exact check below is met.
            parkingProgress.fillAmount += Time.deltaTime * 0.3f;

            if (parkingProgress.fillAmount == 1f)
            {

                // Set first so that later stay calls skip this block.
                isReached = true;

                if (alignBtn != null)
                {
                    alignBtn.SetActive(true);
                }

                GameObject MeshCollider = transform.FindChild("MeshCollider").gameObject;
                MeshCollider.tag = "Untagged";
                GameObject arrow = GameObject.Find("Arrow");
                arrow.SetActive(false);
                parkingProgress.fillAmount = 0;
                GetComponent<RigidbodyPause>().pause = true;
                transform.position = colInfo.gameObject.transform.FindChild("parkingReference").position;
                transform.eulerAngles = colInfo.gameObject.transform.FindChild("parkingReference").eulerAngles;
                StartCoroutine(IncrementDelay(2f));
            }
        }

        if (colInfo.gameObject.name == "TruckInner")
        {
            isLoading = true;
        }

    }

    void OnTriggerExit(Collider colInfo)
    {

        if (colInfo.gameObject.tag == "destination")
        {
            // Progress does not carry over: leaving restarts the count from zero.
            parkingProgress.fillAmount = 0;
        }

        if (colInfo.gameObject.name == "TruckInner")
        {
            isLoading = false;
        }

    }

    IEnumerator IncrementDelay(float time)
    {
        MainCamera.GetComponent<Camera>().enabled = true;
        audioSource.PlayOneShot(parkedSound);
        MainCamera.GetComponent<GameSetup>().ClearUI();
        GamePlay.reachCount++;
        yield return new WaitForSeconds(time);
        // After the delay, the UI and the arrow come back only while more targets remain.
        if (GamePlay.reachCount != MainCamera.GetComponent<GamePlay>().maxReachCount)
        {
            MainCamera.GetComponent<GameSetup>().ShowUI();
            DriverPlay.shouldShowArrow = true;
        }
    }

    public void CarReset()
    {
        if (isDriving)
        {
            // Restores the pose captured in Start and does nothing when not driving.
            transform.position = startingPosition;
            transform.eulerAngles = startingRotation;
        }
    }

}
