/*
 * Builds one camera object that carries every scene component, then wires their references. Main
 * then plays the engine's part: Awake and Start once, then one frame for each line of standard
 * input at that mouse position, then OnDestroy when input ends. After each frame it prints the
 * background colour, the newest plotted point's position and scale, and the music's pitch, chorus
 * depth and cutoff.
 */
using System;
using UnityEngine;

// Does the engine's part: builds the scene, then runs one frame for each mouse position "x y"
// (screen pixels) read from standard input.
public static class Program
{
    public static GameObject Scene()
    {
        GameObject mainCamera=new GameObject();
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<BackgroundManager>();
        CPPInterface cppInterface=mainCamera.AddComponent<CPPInterface>();
        FibManager fibManager=mainCamera.AddComponent<FibManager>();
        MusicManager musicManager=mainCamera.AddComponent<MusicManager>();
        mainCamera.AddComponent<AudioSource>();
        mainCamera.AddComponent<AudioChorusFilter>();
        mainCamera.AddComponent<AudioLowPassFilter>();

        // The Inspector's values.
        cppInterface.stepFactor=0.01f;
        fibManager.fibPrefab=new GameObject();
        fibManager.turnFraction=6.2832f;
        // This chained assignment gives the spiral manager and the music manager the same
        // interface instance.
        fibManager.cppInterface=musicManager.cppInterface=cppInterface;
        musicManager.fibManager=fibManager;
        return mainCamera;
    }

    static void Main()
    {
        GameObject mainCamera=Scene();
        mainCamera.SendMessage("Awake");
        mainCamera.SendMessage("Start");
        CPPInterface cppInterface=mainCamera.GetComponent<CPPInterface>();
        MusicManager music=mainCamera.GetComponent<MusicManager>();
        Console.WriteLine($"interfaceXScale {cppInterface.interfaceXScale} interfaceYScale {cppInterface.interfaceYScale}");

        string line;
        while((line=Console.ReadLine())!=null) {
            string[] xy=line.Split(' ');
            // Each line must hold two numbers split by a single space, and float.Parse reads them
            // in the current culture.
            Input.mousePosition=new Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0.0f);
            // Each frame counts as a fixed one-sixtieth of a second.
            Time.deltaTime=1.0f/60.0f;
            mainCamera.SendMessage("Update");

            // Instantiate appends to this list, so the last entry is the newest point.
            Transform point=MonoBehaviour.instantiated[^1].transform;
            Console.WriteLine($"{Camera.main.backgroundColor} {point.position} {point.localScale} pitch {music.music.pitch} "
                +$"depth {music.chorusFilter.depth} cutoff {music.lowPassFilter.cutoffFrequency}");
        }
        mainCamera.SendMessage("OnDestroy");
    }
}
