// The start: plays the Unity engine's part, a frame a typed line.
using System;
using System.Diagnostics;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

public static class Player
{
    /// <summary>
    /// Every component is added, and MoveCamera's fields are filled, before Awake and then OnEnable
    /// are sent, so each message reaches all components in add order with that state already set.
    /// </summary>
    public static GameObject LoadScene()
    {
        GameObject scene = new GameObject();
        scene.AddComponent<RayTracingMaster>();
        scene.AddComponent<Canvas>();
        scene.AddComponent<ToggleMode>();
        scene.AddComponent<Highscore>();
        scene.AddComponent<Close>();
        scene.AddComponent<ResetHighscore>().settingsController = scene;
        MoveCamera moveCamera = scene.AddComponent<MoveCamera>();
        moveCamera.zoomMultiplier = 1.1f;
        moveCamera.movementMultiplier = 0.02f;
        moveCamera.deltaTimes = new();
        moveCamera.FPS = NewText();
        moveCamera.MaxIter = NewText();
        moveCamera.ZoomText = NewText();
        // Both point at this same object, so GetComponent on them finds the components added
        // above.
        moveCamera.UICanvas = moveCamera.ModeToggle = scene;
        scene.SendMessage("Awake");
        scene.SendMessage("OnEnable");
        return scene;
    }
    private static GameObject NewText()
    {
        return new GameObject().AddComponent<TextMeshProUGUI>().gameObject;
    }
    /// <summary>
    /// For "Zoom -Quality", Zoom reads 1 and Quality reads -1. Each word is also sent as a message,
    /// and then FixedUpdate, Update and OnRenderImage run in that order. A null result means the
    /// Canvas is disabled.
    /// </summary>
    public static string RunFrame(GameObject scene, string line)
    {
        // Keeping the last frame's values lets WasPressedThisFrame tell a new press from one held
        // since the line before.
        InputAction.lastValues = InputAction.values;
        InputAction.values = new();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            InputAction.values[word.TrimStart('-')] = word.StartsWith('-') ? -1 : 1;
            scene.SendMessage(word);
        }
        scene.SendMessage("FixedUpdate");
        scene.SendMessage("Update");
        scene.SendMessage("OnRenderImage", null, null);
        MoveCamera moveCamera = scene.GetComponent<MoveCamera>();
        return scene.GetComponent<Canvas>().enabled ? $"FPS {TextOf(moveCamera.FPS)}  MaxIter {TextOf(moveCamera.MaxIter)}  Zoom {TextOf(moveCamera.ZoomText)}" : null;
    }
    private static string TextOf(GameObject text)
    {
        return text.GetComponent<TextMeshProUGUI>().text;
    }
    /// <summary>
    /// One input line is one frame, and deltaTime is the time since the previous line was read. The
    /// loop ends at the end of input or once a scene name has been recorded.
    /// </summary>
    public static void Main()
    {
        GameObject scene = LoadScene();
        Stopwatch stopwatch = Stopwatch.StartNew();
        string line;
        while (SceneManager.loadedScene == null && (line = Console.ReadLine()) != null)
        {
            Time.deltaTime = (float)stopwatch.Elapsed.TotalSeconds;
            stopwatch.Restart();
            string texts = RunFrame(scene, line);
            if (texts != null)
            {
                Console.WriteLine(texts);
            }
        }
        if (SceneManager.loadedScene != null)
        {
            Console.WriteLine("Scene: " + SceneManager.loadedScene);
        }
    }
}
