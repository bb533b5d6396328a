/*
 * Every frame, maps the spiral's speed and zoom, scaled by the interface's stepFactor, onto the
 * music's pitch, chorus depth and low-pass cutoff.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
    public CPPInterface cppInterface;
    public FibManager fibManager;

    public AudioSource music;
    public AudioChorusFilter chorusFilter;
    public AudioLowPassFilter lowPassFilter;

    // Start is called before the first frame update
    void Start()
    {
        music=GetComponent<AudioSource>();
        chorusFilter=GetComponent<AudioChorusFilter>();
        lowPassFilter=GetComponent<AudioLowPassFilter>();
    }

    // Update is called once per frame
    void Update()
    {
        // The pitch follows speed's sign, so a cursor right of centre gives a negative pitch.
        music.pitch=fibManager.speed/cppInterface.stepFactor*2;
        chorusFilter.depth=fibManager.zoom*cppInterface.stepFactor*10000-cppInterface.stepFactor*10;
        lowPassFilter.cutoffFrequency=Mathf.Clamp(22000+fibManager.zoom*cppInterface.stepFactor*10000-fibManager.zoom/cppInterface.stepFactor*100000/2,100,22000);
    }
}
