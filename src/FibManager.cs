/*
 * Lays out numPoints prefab copies on a golden-ratio spiral, then moves them every frame from the
 * mouse position. The cursor's height sets zoom, which widens the spiral and enlarges each point.
 * Its horizontal position sets speed, which advances turnFraction and so rotates the pattern.
 * MusicManager reads both values.
 */
using System.Collections.Generic;
using UnityEngine;

public class FibManager : MonoBehaviour
{
    public CPPInterface cppInterface;
    public GameObject fibPrefab;

    public float turnFraction;
    public float speed;
    public float zoom;

    public int numPoints=30;

    private float goldenRatio;
    private List<GameObject> points=new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {
        speed=0.001f;

        goldenRatio=(1.0f+Mathf.Sqrt(5.0f))/2.0f;
        
        for(int idx=0; idx<numPoints; idx++) {
            // The radius rises linearly from 0 at the first point to 1 at the last, so with 30
            // points idx 29 gives 1.
            float r=idx/(numPoints-1.0f);
            float theta=goldenRatio*turnFraction*idx;

            float x=r*Mathf.Cos(theta);
            float y=r*Mathf.Sin(theta);

            PlotPoint(x, y);
        }
    }

    void PlotPoint(float x, float y) {
        GameObject newFibPoint=Instantiate(fibPrefab, new Vector3(x, y, 0.0f), Quaternion.identity);
        points.Add(newFibPoint);
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos=Camera.main.ScreenToViewportPoint(Input.mousePosition);
        // Viewport y runs from 0 to 1, so y/80 reaches about 0.0125 at most and is clamped to
        // 0.0086, which puts the outermost point 8.6 units out.
        zoom=Mathf.Clamp(mousePos.y/80.0f,0.0012f,0.0086f);
        // The cursor at the left edge gives about +0.0167, which is clamped to 0.01; at the centre
        // it gives 0 and the spin stops.
        speed=Mathf.Clamp(-(mousePos.x-0.5f)/30.0f, -0.01f, 0.01f);

        Debug.Log($"y: {(mousePos.y/80.0f)}");
        Debug.Log($"x: {((mousePos.x-0.5f)/30.0f)}");

        turnFraction+=speed*Time.deltaTime;

        foreach(GameObject point in points) {
            int idx=points.IndexOf(point);

            float r=idx/(numPoints-1.0f)*zoom*1000f;
            float theta=goldenRatio*turnFraction*idx;

            float x=r*Mathf.Cos(theta);
            float y=r*Mathf.Sin(theta);

            point.transform.position=new Vector3(x, y, 0.0f);

            point.transform.localScale=new Vector3(0.75f+zoom, 0.75f+zoom, 0.75f);
        }
    }
}
