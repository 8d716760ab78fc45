/*
 * Unity component holding five inspector-assigned GUITexture controls for car input, each paired
 * by name with a private Rect field.
 */
using UnityEngine;

public class CarScreenControls: MonoBehaviour
{
    public GUITexture Throttle;
    public GUITexture Brake;
    public GUITexture HandBrake;
    public GUITexture GearUp;
    public GUITexture GearDown;

    private Rect ThrottleRect;
    private Rect BrakeRect;
    private Rect HandbrakeRect;
    private Rect GearupRect;
    private Rect GearDownRect;

    /// <summary>
    /// Unity calls Start once, before this component's first Update.
    /// </summary>
    private void Start()
    {
    }

    private void Update()
    {
    }
}
