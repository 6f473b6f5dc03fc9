/*
 * Lets an on-foot player board a vehicle. Touching a trigger object named "Ring" shows a get-in
 * button, and pressing it sets a flag. The next Update then sends "Act" with the player root to
 * the car tagged "Player", swaps the on-foot UI for the vehicle UI and hides the arrow and ring
 * markers.
 */
using System;
using UnityEngine;
using DG;
using DG.Tweening;

[Serializable]
public class RCC_EnterExitPlayer : MonoBehaviour {

    public GameObject VControlUI;

    public GameObject TPSControlUI;

    public GameObject RCC_Canvas;

    public float maxRayDistance = 2f;
    public float rayHeight = 1f;

    public enum PlayerType { FPS, TPS };
    public PlayerType playerType;
    public GameObject rootOfPlayer;

    public bool GetInFlag;
    public bool GetOutFlag;
    public GameObject GetInButton;

    public GameObject TPSCamera;

    public GameObject arrow;
    public GameObject ring;

    private bool showGui;
    private bool isCloseToVehicle;

    

    void Start() {

        if (!rootOfPlayer)
            rootOfPlayer = this.transform.root.gameObject;

        // Assumes the scene holds an RCC_Camera.
        GameObject cam = FindObjectOfType<RCC_Camera>().gameObject;
        cam.SetActive(false);
        RCC_Canvas.SetActive(true);
    }

    void Update() {

        if (!RCC_Canvas.activeSelf)
            RCC_Canvas.SetActive(true);

        if (isCloseToVehicle && GetInFlag)
        {
            // Both flags are cleared, so boarding happens once per press.
            isCloseToVehicle = false;

            GameObject vehicle = GameObject.FindGameObjectWithTag("Player");
            RCC_CarControllerV3 car = vehicle.GetComponent<RCC_CarControllerV3>();
            // DontRequireReceiver lets the call pass silently if no "Act" handler exists.
            car.SendMessage("Act", rootOfPlayer, SendMessageOptions.DontRequireReceiver);
            GetInFlag = false;
            GetInButton.SetActive(false);
            TPSControlUI.SetActive(false);
            VControlUI.SetActive(true);
            arrow.SetActive(false);
            ring.SetActive(false);
        }
            

        
    }

    void OnEnable() {

        if (TPSCamera)
            TPSCamera.SetActive(true);

        RCC_Canvas.SetActive(true);
    }

    void OnDisable() {

        if (TPSCamera)
            TPSCamera.SetActive(false);

    }

    public void EnterInCar()
    {
        // Only sets a flag, and Update also needs isCloseToVehicle, so a press made away from the
        // ring stays pending until the player reaches it.
        GetInFlag = true;
        SoundManager.Instance.PlaySound(0);
    }

    void OnTriggerEnter(Collider col)
    {
        // Matches by exact object name, not by tag.
        if(col.gameObject.name=="Ring")
        {
            isCloseToVehicle = true;
            GetInButton.SetActive(isCloseToVehicle);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.name == "Ring")
        {
            isCloseToVehicle = false;
            GetInButton.SetActive(isCloseToVehicle);
        }
    }
}
