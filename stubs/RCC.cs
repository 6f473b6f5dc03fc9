// Stand-in for the vehicle package.
using UnityEngine;

/// <summary>
/// Empty here; the package's version drives the vehicle camera.
/// </summary>
public class RCC_Camera : MonoBehaviour { }

public class RCC_CarControllerV3 : MonoBehaviour {

    public GameObject driver;

    void Act(GameObject player) {
        driver = player;
        player.SetActive(false);
    }
}
