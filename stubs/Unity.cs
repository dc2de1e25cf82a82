// Plain stand-in for the Unity engine, its Input System and TextMeshPro.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static System.Reflection.BindingFlags;
using Newtonsoft.Json;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Does nothing in this stub, whereas Unity destroys the given object.
        /// </summary>
        public static void Destroy(object obj)
        {
        }
    }
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
    public class MonoBehaviour : Behaviour
    {
    }
    public class Canvas : Behaviour
    {
    }
    public class GameObject
    {
        List<Component> components = new();
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (Component component in components)
            {
                // A component without a method of this name is skipped silently here, while
                // Unity's SendMessage by default reports an error when there is no receiver.
                component.GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(component, args);
            }
        }
    }
    public record struct Color(float r, float g, float b);
    public class RenderTexture
    {
    }
    public class Texture2D(int width, int height)
    {
        byte[] pixels = new byte[width * height * 3];
        public void SetPixel(int x, int y, Color color)
        {
            int i = ((height - 1 - y) * width + x) * 3;
            pixels[i] = (byte)(color.r * 255);
            pixels[i + 1] = (byte)(color.g * 255);
            pixels[i + 2] = (byte)(color.b * 255);
        }
        public void Apply()
        {
        }
        public byte[] EncodeToPNG()
        {
            MemoryStream stream = new();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
            return stream.ToArray();
        }
    }
    public static class Graphics
    {
        /// <summary>
        /// Copies nothing in this stub, unlike Unity, which draws the source into the destination.
        /// </summary>
        public static void Blit(Texture2D source, RenderTexture destination)
        {
        }
    }
    public static class Screen
    {
        public static int width = 320, height = 180;
    }
    public static class Time
    {
        public static float deltaTime;
    }
    public static class Application
    {
        public static string persistentDataPath = ".";
        public static void Quit() => Environment.Exit(0);
    }
    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
    public static class Mathf
    {
        public static float Pow(float f, float p) => MathF.Pow(f, p);
        public static float Round(float f) => MathF.Round(f);
    }
    public static class JsonUtility
    {
        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj);
        public static T FromJson<T>(string json)
        {
            object obj = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T));
            JsonConvert.PopulateObject(json, obj);
            return (T)obj;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        /// <summary>
        /// Only records the name here, whereas Unity loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.InputSystem
{
    public class InputAction(string name)
    {
        public static Dictionary<string, float> values = new(), lastValues = values;
        public void Enable()
        {
        }
        public void Disable()
        {
        }
        public T ReadValue<T>() => (T)(object)values.GetValueOrDefault(name);
        public bool IsPressed() => values.GetValueOrDefault(name) != 0;
        public bool WasPressedThisFrame() => IsPressed() && lastValues.GetValueOrDefault(name) == 0;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
