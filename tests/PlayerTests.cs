/*
 * Drives the game's components through Player.RunFrame and checks the returned text, MoveCamera's
 * statics, the loaded scene and saved files. xUnit builds a new instance, and so a new scene, for
 * each test, while the constructor resets the shared statics and uses a fresh temporary data
 * folder.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests
{
    private GameObject scene = Player.LoadScene();

    public PlayerTests()
    {
        MoveCamera.zoom = 0.1;
        MoveCamera.x = MoveCamera.y = 0;
        MoveCamera.maxIter = 300;
        Time.deltaTime = 0.01f;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }
    private string Frame(string line)
    {
        return Player.RunFrame(scene, line);
    }

    [Fact]
    public void SteeringChangesTheView()
    {
        string path = Application.persistentDataPath + "/Screenshot.png";
        // Expects FPS 100, matching 1 / 0.01, MaxIter one above the reset 300, and a screenshot
        // file written.
        Assert.Equal("FPS 100  MaxIter 301  Zoom 0", Frame("Screenshot MoveVertical -Zoom Quality"));
        Assert.Equal(0.2, MoveCamera.y, 6);
        Assert.Equal(0.1, MoveCamera.zoom);
        byte[] view = File.ReadAllBytes(path);
        Frame("Screenshot MoveHorizontal");
        Assert.NotEqual(view, File.ReadAllBytes(path));
        MoveCamera.zoom = 1000;
        MoveCamera.maxIter = 1;
        Assert.Equal("FPS 100  MaxIter 1  Zoom 1100", Frame("Zoom -Quality"));
    }

    [Fact]
    public void FrameRateAndFPSMode()
    {
        Assert.Equal("FPS 100  MaxIter 297  Zoom 0", Frame("Toggle Quality"));
        Time.deltaTime = 0.03f;
        MoveCamera.maxIter = 99;
        Assert.Equal("FPS 50  MaxIter 100  Zoom 0", Frame("Quality"));
    }

    [Fact]
    public void ToggleUIAndChangeScene()
    {
        Frame("ToggleUI");
        // ToggleUI was on the previous line too, so it counts as held, not pressed, and the null
        // result means the Canvas stays disabled.
        Assert.Null(Frame("ToggleUI Menu"));
        Assert.Equal("Menu", SceneManager.loadedScene);
        Frame("OIOIOI");
        // Because OIOIOI released it, ToggleUI here is a new press and must show the text again.
        Assert.NotNull(Frame("ToggleUI"));
        Assert.Equal("OIOIOI", SceneManager.loadedScene);
    }

    [Fact]
    public void ResetSaveAndLoadHighscore()
    {
        Highscore highscore = scene.GetComponent<Highscore>();
        highscore.setValues(3, 4);
        SaveLoadHighscore.SaveData(highscore, "/Name.dat");
        Frame("Reset");
        // Expects the file saved before Reset to keep highscore 4 while /Highscore.dat reads 0.
        Assert.Equal((4f, 0f), (SaveLoadHighscore.LoadData("/Name.dat").highscore, SaveLoadHighscore.LoadData("/Highscore.dat").highscore));
        Assert.Null(SaveLoadHighscore.LoadData("/Missing.dat"));
    }
}
