/*
 * Builds a small scene around the enter/exit player and drives it once from the console.
 * BuildScene creates ad and sound managers, a camera, a car tagged Player, and the player with its
 * UI objects under a root. Main sends Awake, then Start, to every scene object, and feeds the
 * player the ring's collider as a trigger entry. It then enters the car, runs one Update, prints
 * the result and requests four interstitials.
 */
using System;
using UnityEngine;

public static class Program {

    public static RCC_EnterExitPlayer BuildScene() {
        new GameObject("Ads").AddComponent<AdsManager>();
        SoundManager sound = new GameObject("Sound").AddComponent<SoundManager>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.sounds = new[] { new AudioClip { name = "get-in" } };
        new GameObject("RCC Camera").AddComponent<RCC_Camera>();
        new GameObject("Car") { tag = "Player" }.AddComponent<RCC_CarControllerV3>();

        GameObject root = new GameObject("Player Root") { activeSelf = false };
        RCC_EnterExitPlayer player = new GameObject("Player").AddComponent<RCC_EnterExitPlayer>();
        player.transform.parent = root.transform;
        player.VControlUI = new GameObject("VControlUI") { activeSelf = false };
        player.TPSControlUI = new GameObject("TPSControlUI");
        player.RCC_Canvas = new GameObject("RCC Canvas");
        player.GetInButton = new GameObject("GetInButton") { activeSelf = false };
        player.TPSCamera = new GameObject("TPSCamera") { activeSelf = false };
        player.arrow = new GameObject("Arrow");
        player.ring = new GameObject("Ring");
        player.ring.AddComponent<Collider>();
        // Activated last so that OnEnable reaches the root and player only after every player
        // field is set; the UI objects are not children of the root and get no message.
        root.SetActive(true);
        return player;
    }

    public static void Main() {
        RCC_EnterExitPlayer player = BuildScene();
        foreach (string message in new[] { "Awake", "Start" })
            foreach (GameObject gameObject in GameObject.scene)
                gameObject.transform.SendMessage(message);
        player.SendMessage("OnTriggerEnter", player.ring.GetComponent<Collider>());
        Console.WriteLine("Get-In button: " + player.GetInButton.activeSelf);
        player.EnterInCar();
        player.SendMessage("Update");
        Console.WriteLine("Driver: " + GameObject.FindObjectOfType<RCC_CarControllerV3>().driver.name);
        Console.WriteLine("Vehicle controls: " + player.VControlUI.activeSelf);
        for (int i = 0; i < 4; i++)
            AdsManager.Instance.showInterstitialAdsInCounter();
    }
}
