/*
 * Keeps this object's RectTransform anchors fitted to the device's safe area, checking
 * Screen.safeArea every frame and rewriting the anchors only when it changes.
 */
using UnityEngine;

public class notchSol : MonoBehaviour
{
    /// <summary>
    /// Starts as an all-zero rect, so the first Refresh in Awake normally sees a difference and
    /// applies the anchors.
    /// </summary>
    Rect LastSafeArea = new Rect(0f, 0f, 0f, 0f);
    RectTransform Panel;

    void Awake()
    {
        Panel = GetComponent<RectTransform>();
        Refresh();
    }

    void Update()
    {
        
        Refresh();
    }

    private void Refresh()
    {
        Rect safeArea = GetSafeArea();

        if (safeArea != LastSafeArea)
        {
            ApplySafeArea(safeArea);
        }
    }

    private Rect GetSafeArea()
    {
        return Screen.safeArea;
    }

    private void ApplySafeArea(Rect r)
    {
        LastSafeArea = r;

        // Converts the pixel rect to normalized anchors, e.g. on a 1080x2400 screen a safe area
        // from y=80 with height 2240 gives anchorMin.y 80/2400 and anchorMax.y 2320/2400.
        Vector2 anchorMin = r.position;
        Vector2 anchorMax = r.position + r.size;
        anchorMin.x /= Screen.width;
        anchorMin.y /= Screen.height;
        anchorMax.x /= Screen.width;
        anchorMax.y /= Screen.height;

        Panel.anchorMin = anchorMin;
        Panel.anchorMax = anchorMax;
    }
}
