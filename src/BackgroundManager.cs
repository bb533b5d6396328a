using UnityEngine;

public class BackgroundManager : MonoBehaviour
{
    private Camera mainCamera;
    private Color color;
    private float hue;

    // Start is called before the first frame update
    void Start()
    {
        mainCamera = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update()
    {
        // Hue grows without bound, so the modulo keeps it in 0..1; at 0.001 per frame a full cycle
        // takes 1000 frames.
        color=Color.HSVToRGB(hue%1,1.0f,1.0f);
        mainCamera.backgroundColor=color;
        hue+=0.001f;
    }
}
