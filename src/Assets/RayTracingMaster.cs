/*
 * Draws the Mandelbrot set in greyscale around MoveCamera's x, y and zoom, rebuilding the texture
 * on each call. OnRenderImage then copies the texture out, and SaveImage writes it as a PNG.
 */
using System.IO;
using System.Numerics;
using UnityEngine;

public class RayTracingMaster : MonoBehaviour
{
    private Texture2D texture;

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Render();
        Graphics.Blit(texture, destination);
    }
    private void Render()
    {
        Destroy(texture);
        texture = new Texture2D(Screen.width, Screen.height);
        // With zoom 0.1 and a 180-pixel screen, the view is 4 units tall, about 0.022 per pixel,
        // centred on x, y.
        double scale = 0.4 / MoveCamera.zoom / Screen.height;
        for (int j = 0; j < Screen.height; j++)
        {
            for (int i = 0; i < Screen.width; i++)
            {
                Complex c = new(MoveCamera.x + (i - Screen.width / 2.0) * scale, MoveCamera.y + (j - Screen.height / 2.0) * scale);
                Complex z = 0;
                int iter = 0;
                while (iter < MoveCamera.maxIter && z.Magnitude <= 2)
                {
                    z = z * z + c;
                    iter++;
                }
                // Points that never escape are black, and one escaping after 150 of 300 iterations
                // gets grey 0.5.
                float grey = z.Magnitude > 2 ? (float)iter / MoveCamera.maxIter : 0;
                texture.SetPixel(i, j, new Color(grey, grey, grey));
            }
        }
        texture.Apply();
    }
    public void SaveImage()
    {
        Render();
        File.WriteAllBytes(Application.persistentDataPath + "/Screenshot.png", texture.EncodeToPNG());
    }
}
