/*
 * Holds eight named input actions, and each one reads the input stored under its own name, so a
 * typed word must match that name exactly, apart from a leading dash.
 */
using UnityEngine.InputSystem;

public class InputMaster
{
    public CameraMovementActions CameraMovement = new();

    public class CameraMovementActions
    {
        public InputAction MoveVertical = new("MoveVertical");
        public InputAction MoveHorizontal = new("MoveHorizontal");
        public InputAction Zoom = new("Zoom");
        public InputAction Quality = new("Quality");
        public InputAction Menu = new("Menu");
        public InputAction ToggleUI = new("ToggleUI");
        public InputAction Screenshot = new("Screenshot");
        public InputAction OIOIOI = new("OIOIOI");
    }
}
