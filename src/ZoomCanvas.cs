using UnityEngine;

/// <summary>
/// Pans and zooms an orthographic camera over the uiImage sprite, keeping the view inside the
/// sprite's bounds.
/// </summary>
public class ZoomCanvas : MonoBehaviour
{
    public Camera cam;
    public float speed;
    public float zoomSpeed = 1f; // Adjust this to control the zoom speed
    public float minZoom = 1f;
    public float maxZoom = 5f;
    private Vector3 dragOrigin;
    public float newZoom;

    // These values will be dynamically calculated in Awake
    private float mapMinX, mapMaxX, mapMinY, mapMaxY;
    public SpriteRenderer uiImage;  // Reference to the background sprite

    void Awake()
    {
        // Bounds are read only once, so later changes to the sprite's position or scale are not
        // seen by the clamp.
        CalculateMapBounds();
    }

    void speedIncrease()
    {
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            speed -= 30;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            speed += 30;
        }

        // Up and Down change the zoom rate in steps of 30, kept within 60..390.
        speed = Mathf.Clamp(speed, 60, 390);
    }

    void Update()
    {
        HandleZoom();
        HandleCameraMove();
        speedIncrease();
    }

    void CalculateMapBounds()
    {
        // Get the size of the sprite and calculate map boundaries
        Bounds spriteBounds = uiImage.bounds;
        mapMinX = spriteBounds.min.x;
        mapMaxX = spriteBounds.max.x;
        mapMinY = spriteBounds.min.y;
        mapMaxY = spriteBounds.max.y;
    }

    void HandleZoom()
    {
        float scroll = Input.GetAxis("Mouse ScrollWheel");
        if (scroll != 0f)
        {
            // This is the world point under the cursor before resizing. Shifting the camera by its
            // change afterwards keeps that point under the cursor.
            Vector3 oldPosition = cam.ScreenToWorldPoint(Input.mousePosition);

            // Adjust zoom level based on the scroll input and zoom speed
            newZoom -= scroll * zoomSpeed * speed * Time.deltaTime; // Apply zoom speed
            // The first scroll sets orthographicSize from newZoom, not from the camera's current
            // size.
            newZoom = Mathf.Clamp(newZoom, minZoom, maxZoom);
            cam.orthographicSize = newZoom;

            // Zoom towards the mouse position
            cam.transform.position += (oldPosition - cam.ScreenToWorldPoint(Input.mousePosition));
        }

        // Clamp camera position after zoom
        cam.transform.position = ClampCameraToBounds(cam.transform.position);
    }

    void HandleCameraMove()
    {
        if (Input.GetMouseButtonDown(0)) // Left mouse button pressed
        {
            // The grab point is stored in world space, so the offset below keeps it under the
            // cursor as the camera moves.
            dragOrigin = cam.ScreenToWorldPoint(Input.mousePosition);
        }

        if (Input.GetMouseButton(0)) // Dragging while holding left mouse button
        {
            Vector3 offset = dragOrigin - cam.ScreenToWorldPoint(Input.mousePosition);
            cam.transform.position = ClampCameraToBounds(cam.transform.position + offset);
        }
    }

    /// <summary>
    /// The half view height is orthographicSize and the half width is that times aspect. For
    /// example, size 3 at 16:9 gives a half width of about 5.33.
    /// </summary>
    Vector3 ClampCameraToBounds(Vector3 targetPosition)
    {
        float camHalfHeight = cam.orthographicSize;
        float camHalfWidth = cam.orthographicSize * cam.aspect;

        // Calculate the clamped bounds based on the current zoom level
        float minX = mapMinX + camHalfWidth;
        float maxX = mapMaxX - camHalfWidth;
        float minY = mapMinY + camHalfHeight;
        float maxY = mapMaxY - camHalfHeight;

        // Apply the clamping
        float x = Mathf.Clamp(targetPosition.x, minX, maxX);
        float y = Mathf.Clamp(targetPosition.y, minY, maxY);

        return new Vector3(x, y, targetPosition.z);
    }
}
