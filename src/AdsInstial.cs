/*
 * Keeps a write-only static message and smooths the frame time into deltaTime every frame; the
 * reward-video methods only log or do nothing.
 */
using UnityEngine;
using System;

public class AdsInstial : MonoBehaviour
{
    static string outputMessage = string.Empty;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    // Use this for initialization
    public void Start()
    {
       
    }

    // Update is called once per frame
    float deltaTime = 0.0f;
    public void Update()
    {
        // Moving average that closes 10% of the gap each frame, e.g. from 0 with a 0.02 s frame it
        // becomes 0.002.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    public void ShowRewardBasedVideo()
    {
       
 
     
    }
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }
}
