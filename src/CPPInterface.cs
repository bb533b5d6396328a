/*
 * Starts the native library's loop when the object wakes and signals its shutdown when it is
 * destroyed. In between, other scripts can query the library's position and size, and MusicManager
 * reads stepFactor from here.
 */
using UnityEngine;
using System.Runtime.InteropServices;
public class CPPInterface : MonoBehaviour
{
    public FibManager fibManager;

    public float stepFactor;
    [HideInInspector]
    public float interfaceXScale;
    [HideInInspector]
    public float interfaceYScale;

    [DllImport ("UnityVisInterface", EntryPoint="ThreadLoop")]
    static extern void ThreadLoop();

    [DllImport ("UnityVisInterface", EntryPoint="TriggerShutdown")]
    static extern void TriggerShutdown();

    [DllImport ("UnityVisInterface", EntryPoint="GetXPos")]
    public static extern float GetXPos();

    [DllImport ("UnityVisInterface", EntryPoint="GetYPos")]
    public static extern float GetYPos();

    [DllImport ("UnityVisInterface", EntryPoint="GetWidth")]
    public static extern float GetWidth();

    [DllImport ("UnityVisInterface", EntryPoint="GetHeight")]
    public static extern float GetHeight();

    void Awake() {
        ThreadLoop();

        // Both scales are set once, after ThreadLoop has been called; for example, a stepFactor of
        // 2 and a width of 400 give 0.005.
        interfaceXScale=stepFactor/GetWidth();
        interfaceYScale=stepFactor/GetHeight();

    }

    void OnDestroy() {
        TriggerShutdown();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
