/*
 * Reads Input System actions to pan, zoom and tune an iteration count. It publishes zoom, x, y and
 * maxIter as static fields for other code to read. Awake creates the input asset before OnEnable
 * binds and enables each action, and OnDisable disables them. FixedUpdate applies movement and
 * iteration changes. In FPS mode it steers maxIter using the frame rate that Update averages.
 * Update also switches scenes, toggles the UI and saves screenshots.
 */
using System.Collections.Generic;
using UnityEngine;
using static UnityEngine.Mathf;
using TMPro;
using UnityEngine.InputSystem;

public class MoveCamera : MonoBehaviour
{
    private RayTracingMaster rayTracingMaster;
    private InputMaster inputMaster;
    private InputAction movementVertical, movementHorizontal, movementZoom, quality, menu, toggleUI, screenshot, OIOIOI;
    public float zoomMultiplier;
    public float movementMultiplier;
    /// <summary>
    /// These fields are static, so they keep their values across scene loads. zoom starts at 0.1,
    /// the floor that FixedUpdate enforces.
    /// </summary>
    public static double zoom = 0.1, x = 0, y = 0;
    public static int maxIter = 300;
    public GameObject FPS, MaxIter, ZoomText, UICanvas, ModeToggle;
    public List<float> deltaTimes;
    public bool FPSMode, UIOn = true;
    public float targetFPS = 40;
    public int maxIterCap = 1000;
    private float fps;

    private void Awake()
    {
        inputMaster = new InputMaster();
        rayTracingMaster = GetComponent<RayTracingMaster>();
    }
    private void OnEnable()
    {
        movementVertical = inputMaster.CameraMovement.MoveVertical;
        movementVertical.Enable();
        movementHorizontal = inputMaster.CameraMovement.MoveHorizontal;
        movementHorizontal.Enable();
        movementZoom = inputMaster.CameraMovement.Zoom;
        movementZoom.Enable();
        quality = inputMaster.CameraMovement.Quality;
        quality.Enable();
        menu = inputMaster.CameraMovement.Menu;
        menu.Enable();
        toggleUI = inputMaster.CameraMovement.ToggleUI;
        toggleUI.Enable();
        screenshot = inputMaster.CameraMovement.Screenshot;
        screenshot.Enable();
        OIOIOI = inputMaster.CameraMovement.OIOIOI;
        OIOIOI.Enable();
    }
    private void OnDisable()
    {
        movementVertical.Disable();
        movementHorizontal.Disable();
        movementZoom.Disable();
        quality.Disable();
        menu.Disable();
        toggleUI.Disable();
        screenshot.Disable();
        OIOIOI.Disable();
    }
    void FixedUpdate()
    {
        float zoomDirection = movementZoom.ReadValue<float>();

        // The step factor is zoomMultiplier raised to the input, so an input of 1 multiplies and
        // -1 divides. For example, a multiplier of 1.05 at zoom 100 gives 105 or about 95.2. A
        // step that would leave the open range 0.1 to 1.5e9 is skipped.
        if (zoom * Pow(zoomMultiplier, zoomDirection) > 0.1 && zoom * Pow(zoomMultiplier, zoomDirection) < 1.5e9)        //1.5e9
        { 
            zoom *= Pow(zoomMultiplier, zoomDirection);
        }

        // Dividing by zoom keeps the on-screen pan speed constant at every zoom level.
        x += movementHorizontal.ReadValue<float>() * movementMultiplier / zoom;
        y += movementVertical.ReadValue<float>() * movementMultiplier / zoom;

        ZoomText.GetComponent<TextMeshProUGUI>().text = System.Math.Round(zoom).ToString();

        FPSMode = ModeToggle.GetComponent<ToggleMode>().FPSModeOn;
        // In manual mode, the quality input is truncated to an int and is added only if maxIter
        // stays positive.
        if (maxIter + (int)quality.ReadValue<float>() > 0 && FPSMode == false)
        {
            maxIter += (int)quality.ReadValue<float>();
        }
        if(FPSMode == true)
        {
            // Keeps fps within 10% of targetFPS: with a target of 40, maxIter grows above 44 and
            // shrinks below 36. Each step is 1% of maxIter, or at least 1, so 300 steps by 3.
            // maxIter stays at 1 or above and below maxIterCap.
            if (fps > targetFPS + targetFPS / 10 && maxIter + maxIter / 100 < maxIterCap)
            {
                maxIter += System.Math.Max(1, maxIter / 100);
            }
            else if (fps < targetFPS - targetFPS / 10 && maxIter > 1)
            {
                maxIter -= System.Math.Max(1, maxIter / 100);
            }
        }
        MaxIter.GetComponent<TextMeshProUGUI>().text = maxIter.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // The last 60 frame times form a rolling window, and fps is the reciprocal of their mean.
        // For example, an average of 0.025 s gives 40.
        deltaTimes.Add(Time.deltaTime);
        if(deltaTimes.Count > 60)
        {
            deltaTimes.RemoveAt(0);
        }
        float sum = 0f;
        for(int i = 0; i < deltaTimes.Count; i++)
        {
            sum += deltaTimes[i];
        }
        fps = 1.0f / (sum/deltaTimes.Count);
        FPS.GetComponent<TextMeshProUGUI>().text = (Round(fps*10)/10).ToString();
        // IsPressed is true on every frame a key is held. WasPressedThisFrame flips UIOn only once
        // per press.
        if (menu.IsPressed())
        {
            ChangeScene.changeScene("Menu");
        }
        if (toggleUI.WasPressedThisFrame())
        {
            if( UIOn == true)
            {
                UIOn = false;
            }
            else
            {
                UIOn = true;
            }
        }
        UICanvas.GetComponent<Canvas>().enabled = UIOn;

        if (screenshot.IsPressed())
        {
            rayTracingMaster.SaveImage();
        }

        if (OIOIOI.IsPressed())
        {
            ChangeScene.changeScene("OIOIOI");
        }
    }
}
