/*
 * Wraps Unity's legacy Input and Physics raycasts for the left mouse button or first touch, and
 * caches each query's result per frame. Each cached query stores the Time.frameCount it last ran
 * in and returns the stored value until the frame changes, so repeated calls in one frame cost a
 * single Input or Raycast call. mousePosition feeds the parameterless raycast overload and
 * IsHitUI. Each cache refreshes on its own, so the button, down, up, position and four raycast
 * kinds do not depend on one another's timing.
 */
using UnityEngine;

public class GameInput
{
    /// <summary>
    /// Each Result and Frame pair forms one cache, where the Frame field holds the Time.frameCount
    /// at which the Result was read; mouseButtonResult, which pairs with this field, is declared
    /// further down.
    /// </summary>
    private static int mouseButtonFrame;
    private static bool mouseButtonDownResult;
    private static int mouseButtonDownFrame;
    private static bool mouseButtonUpResult;
    private static int mouseButtonUpFrame;

    /// <summary>
    /// Button 0 is the left mouse button; the first read in a frame is reused for the rest of that
    /// frame.
    /// </summary>
    public static bool GetMouseButton()
    {
        if (mouseButtonFrame != Time.frameCount)
        {
            mouseButtonResult = Input.GetMouseButton(0);
            mouseButtonFrame = Time.frameCount;
        }
        return mouseButtonResult;
    }

    public static bool GetMouseButtonDown()
    {
        if (mouseButtonDownFrame != Time.frameCount)
        {
            mouseButtonDownResult = Input.GetMouseButtonDown(0);
            mouseButtonDownFrame = Time.frameCount;
        }
        return mouseButtonDownResult;
    }

    public static bool GetMouseButtonUp()
    {
        if (mouseButtonUpFrame != Time.frameCount)
        {
            mouseButtonUpResult = Input.GetMouseButtonUp(0);
            mouseButtonUpFrame = Time.frameCount;
        }
        return mouseButtonUpResult;
    }

    /// <summary>
    /// Not cached: reads the input manager's "Mouse X" axis on every call, which gives horizontal
    /// mouse movement rather than a position.
    /// </summary>
    public static float GetMouseAxis()
    {
        return Input.GetAxis("Mouse X");
    }

    private static Vector3 mMousePosition;
    private static int mousePosiFrame = 0;
    private static bool mouseButtonResult = false;

    public static Vector3 mousePosition
    {
        get
        {
            if (mousePosiFrame != Time.frameCount)
            {
                mousePosiFrame = Time.frameCount;
                // On iPhone or Android, uses the first touch while GetMouseButton reports pressed
                // and Vector3.zero otherwise, so with nothing pressed the position is (0,0,0); the
                // touch's Vector2 becomes a Vector3 with z of 0.
                if (GameSysInfo.Platform == RuntimePlatform.IPhonePlayer ||
                    Application.platform == RuntimePlatform.Android)
                {
                    if (GetMouseButton())
                    {
                        mMousePosition = Input.GetTouch(0).position;
                    }
                    else
                    {
                        mMousePosition = Vector3.zero;
                    }
                }
                else
                {
                    mMousePosition = Input.mousePosition;
                }
            }

            return mMousePosition;
        }
    }

    /// <summary>
    /// Shared by both GetHitObjectByRaycast overloads; RaycastHit is a struct, so r_hit receives a
    /// copy of the cached hit.
    /// </summary>
    static int ray_last_frame = 0;
    static RaycastHit hit;
    static bool is_hit = false;
    public static bool GetHitObjectByRaycast(out RaycastHit r_hit)
    {
        return GetHitObjectByRaycast(out r_hit, mousePosition);
    }

    /// <summary>
    /// Only the first call in a frame casts the ray, so later calls in that frame return its result
    /// even when passed a different position. The ray runs up to 200 units from the main camera
    /// using the default layer mask.
    /// </summary>
    public static bool GetHitObjectByRaycast(out RaycastHit r_hit, Vector3 mousePosi)
    {
        if (ray_last_frame != Time.frameCount)
        {
            if (Camera.main != null)
            {
                is_hit = Physics.Raycast(Camera.main.ScreenPointToRay(mousePosi), out hit, 200);
            }
            else
            {
                is_hit = false;
            }
            ray_last_frame = Time.frameCount;
        }

        r_hit = hit;
        return is_hit;
    }

    static int go_ray_last_frame = 0;
    static RaycastHit go_hit;
    static bool go_is_hit = false;
    /// <summary>
    /// Same per-frame caching, but mask 1 is bit 0, so only colliders on layer 0 can be hit.
    /// </summary>
    public static bool GetHitGoByRaycast(out RaycastHit r_hit, Vector3 mousePosi)
    {
        if (go_ray_last_frame != Time.frameCount)
        {
            if (Camera.main != null)
            {
                go_is_hit = Physics.Raycast(Camera.main.ScreenPointToRay(mousePosi), out go_hit, 200, 1);
            }
            else
            {
                go_is_hit = false;
            }
            go_ray_last_frame = Time.frameCount;
        }

        r_hit = go_hit;
        return go_is_hit;
    }

    static int ui_ray_last_frame = 0;
    static RaycastHit ui_hit;
    static bool ui_is_hit = false;
    /// <summary>
    /// Casts from UICamera.currentCamera up to 500 units with mask 512, which is bit 9, so only
    /// layer 9 counts.
    /// </summary>
    public static bool GetUIHitObjectByRaycast(out RaycastHit r_hit, Vector3 mousePos)
    {
        if (ui_ray_last_frame != Time.frameCount)
        {
            if (UICamera.currentCamera != null)
            {
                ui_is_hit = Physics.Raycast(UICamera.currentCamera.ScreenPointToRay(mousePos), out ui_hit, 500, 512);
            }
            else
            {
                ui_is_hit = false;
            }
            ui_ray_last_frame = Time.frameCount;
        }

        r_hit = ui_hit;
        return ui_is_hit;
    }

    /// <summary>
    /// Shares the UI raycast cache, so if GetUIHitObjectByRaycast already ran this frame with
    /// another position, that earlier result is returned.
    /// </summary>
    public static bool IsHitUI()
    {
        RaycastHit hit;
        return GetUIHitObjectByRaycast(out hit, GameInput.mousePosition);
    }

    static int ground_ray_last_frame = 0;
    static RaycastHit ground_hit;
    static bool ground_is_hit = false;
    /// <summary>
    /// Mask 256 is bit 8, so only colliders on layer 8 count; the result is cached per frame like
    /// the other raycasts.
    /// </summary>
    public static bool GetGroundPos(out RaycastHit r_hit, Vector3 mousePosi)
    {
        if (ground_ray_last_frame != Time.frameCount)
        {
            if (Camera.main != null)
            {
                ground_is_hit = Physics.Raycast(Camera.main.ScreenPointToRay(mousePosi), out ground_hit, 200, 256);
            }
            else
            {
                ground_is_hit = false;
            }
            ground_ray_last_frame = Time.frameCount;
        }

        r_hit = ground_hit;
        return ground_is_hit;
    }
}
