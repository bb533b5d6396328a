/*
 * Each test gets a fresh instance, and so a new scene, run through Awake and Start before the test
 * body. Frames last half a second. The tests check the interface scales, the background's hue
 * drift, the spiral's geometry, how mouse position sets zoom and speed, and the audio settings.
 */
using System;
using UnityEngine;
using Xunit;

// Drives the example's scene as the engine does: Awake and Start, then one Update a frame.
public class SceneTests
{
    private GameObject scene=Program.Scene();

    public SceneTests()
    {
        // The list is static and shared by all tests, so clearing it before Start leaves only this
        // scene's points.
        MonoBehaviour.instantiated.Clear();
        scene.SendMessage("Awake");
        scene.SendMessage("Start");
    }

    private void Frame(float x, float y)
    {
        Input.mousePosition=new Vector3(x, y, 0.0f);
        Time.deltaTime=0.5f;
        scene.SendMessage("Update");
    }

    // Point idx lies at radius idx/(numPoints-1)*scale and angle goldenRatio*turnFraction*idx.
    private void AssertSpiral(FibManager fibManager, float scale)
    {
        Assert.Equal(fibManager.numPoints, MonoBehaviour.instantiated.Count);
        for(int idx=0; idx<fibManager.numPoints; idx++) {
            // Index 0 gives radius 0, and the last index gives radius scale.
            float r=idx/(fibManager.numPoints-1.0f)*scale, theta=1.618034f*fibManager.turnFraction*idx;
            Vector3 position=MonoBehaviour.instantiated[idx].transform.position;
            Assert.Equal(r*MathF.Cos(theta), position.x, 3);
            Assert.Equal(r*MathF.Sin(theta), position.y, 3);
        }
    }

    [Fact]
    public void AwakeScalesTheInterfaceAndDestroyShutsItDown()
    {
        CPPInterface cppInterface=scene.GetComponent<CPPInterface>();
        // 0.01 is the stepFactor that Scene sets.
        Assert.Equal(0.01f/640, cppInterface.interfaceXScale);
        Assert.Equal(0.01f/480, cppInterface.interfaceYScale);
        scene.SendMessage("OnDestroy");
    }

    [Fact]
    public void BackgroundCyclesFromRedToGreen()
    {
        Frame(0, 0);
        Assert.Equal(new Color(1, 0, 0), Camera.main.backgroundColor);
        // After 334 half-second frames the hue has come near 1/3, which HSVToRGB maps to green.
        for(int frame=1; frame<334; frame++) Frame(0, 0);
        Color color=Camera.main.backgroundColor;
        Assert.True(color.r<0.01f && color.g>0.99f && color.b<0.01f);
    }

    [Fact]
    public void StartPlotsTheSpiral() => AssertSpiral(scene.GetComponent<FibManager>(), 1);

    // Top-left and bottom-right hit the clamps' ceiling and floor.
    [Theory]
    [InlineData(0, 1080, 0.0086f, 0.01f)]
    [InlineData(1920, 0, 0.0012f, -0.01f)]
    public void UpdateZoomsAndTurnsTheSpiral(float x, float y, float zoom, float speed)
    {
        FibManager fibManager=scene.GetComponent<FibManager>();
        float turnFraction=fibManager.turnFraction;
        Frame(x, y);
        Assert.Equal((zoom, speed), (fibManager.zoom, fibManager.speed));
        // turnFraction grows by speed times the 0.5 s frame, for example 0.01*0.5=0.005 at
        // top-left.
        Assert.Equal(turnFraction+speed*0.5f, fibManager.turnFraction, 5);
        AssertSpiral(fibManager, zoom*1000);
        // Only x and y grow with zoom, so 0.0086 gives 0.7586 at top-left.
        Assert.Equal(new Vector3(0.75f+zoom, 0.75f+zoom, 0.75f), MonoBehaviour.instantiated[^1].transform.localScale);
    }

    [Fact]
    public void MusicBendsWithSpeedAndZoom()
    {
        MusicManager musicManager=scene.GetComponent<MusicManager>();
        // At bottom-left the checks are pitch 2, chorus depth 0.02 and cutoff 16000, and moving to
        // top-left drops the cutoff to 100.
        Frame(0, 0);
        Assert.Equal(2, musicManager.music.pitch, 4);
        Assert.Equal(0.02f, musicManager.chorusFilter.depth, 4);
        Assert.Equal(16000, musicManager.lowPassFilter.cutoffFrequency, 0);
        Frame(0, 1080);
        Assert.Equal(100, musicManager.lowPassFilter.cutoffFrequency);
    }
}
