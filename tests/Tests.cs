/*
 * Checks the scene that Program builds, reading results from captured console output. It covers
 * ads start-up and rotation, the player's on-foot state, the ring trigger and getting into the
 * car. The scene list and the ad flags are static, so every test starts by clearing and resetting
 * them before rebuilding.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Tests {

    StringWriter output = new StringWriter();
    RCC_EnterExitPlayer player;
    AdsManager ads;

    public Tests() {
        // xUnit constructs the class anew for each test, but static state survives between tests,
        // so it is reset here.
        GameObject.scene.Clear();
        AdsManager.adsInitializer = null;
        Advertisement.isSupported = true;
        Advertisement.isInitialized = false;
        Console.SetOut(output);
        player = Program.BuildScene();
        // Only the player gets Start here; tests send Awake themselves to the managers they need.
        player.SendMessage("Start");
        ads = GameObject.FindObjectOfType<AdsManager>();
    }

    [Fact]
    public void AdsStartUp() {
        ads.SendMessage("Awake");
        AdsManager second = new GameObject("Ads").AddComponent<AdsManager>();
        second.SendMessage("Awake");
        Assert.Same(ads, AdsManager.Instance);
        Assert.DoesNotContain(second.gameObject, GameObject.scene);
        Assert.True(Advertisement.isInitialized);
        Assert.Equal("AdMob banner: " + ads.adUnitIdBanner + "\n", output.ToString());
    }

    [Fact]
    public void InterstitialsRotate() {
        // With Unity Ads unsupported, and isInitialized false for i = 0 and 1 and true from i = 2,
        // the regex pins the exact order of networks shown.
        Advertisement.isSupported = false;
        ads.SendMessage("Awake");
        ads.showUnityAds();
        for (int i = 0; i < 6; i++) {
            Advertisement.isInitialized = i > 1;
            ads.showInterstitialAdsInCounter();
        }
        Assert.Matches("^AdMob banner.*\nAdMob.*\nChartboost.*\nAdMob.*\nUnity.*\nChartboost.*\nAdMob.*\n$", output.ToString());
    }

    [Fact]
    public void PlayerStartsOnFoot() {
        Assert.False(GameObject.FindObjectOfType<RCC_Camera>().gameObject.activeSelf);
        Assert.True(player.TPSCamera.activeSelf);
        Assert.Same(player.transform.parent.gameObject, player.rootOfPlayer);
        player.RCC_Canvas.SetActive(false);
        player.SendMessage("Update");
        Assert.True(player.RCC_Canvas.activeSelf);
    }

    [Fact]
    public void RingShowsGetInButton() {
        // A collider other than the ring's must leave the button unchanged: false after the first
        // enter, and still true before the ring's exit.
        Collider wall = new GameObject("Wall").AddComponent<Collider>();
        foreach (string message in new[] { "OnTriggerEnter", "OnTriggerExit" }) {
            player.SendMessage(message, wall);
            Assert.Equal(message == "OnTriggerExit", player.GetInButton.activeSelf);
            player.SendMessage(message, player.ring.GetComponent<Collider>());
            Assert.Equal(message == "OnTriggerEnter", player.GetInButton.activeSelf);
        }
    }

    [Fact]
    public void GettingIn() {
        RCC_CarControllerV3 car = GameObject.FindObjectOfType<RCC_CarControllerV3>();
        // The constructor sends no Awake, so this sets SoundManager.Instance to this scene's
        // manager.
        GameObject.FindObjectOfType<SoundManager>().SendMessage("Awake");
        player.EnterInCar();
        player.SendMessage("Update");
        Assert.Equal("Sound: get-in\n", output.ToString());
        Assert.Null(car.driver);

        player.SendMessage("OnTriggerEnter", player.ring.GetComponent<Collider>());
        player.EnterInCar();
        player.SendMessage("Update");
        Assert.Same(player.rootOfPlayer, car.driver);
        Assert.False(player.TPSCamera.activeSelf);
        Assert.True(player.VControlUI.activeSelf);
        Assert.DoesNotContain(new[] { player.GetInButton, player.TPSControlUI, player.arrow, player.ring }, hidden => hidden.activeSelf);
    }
}
