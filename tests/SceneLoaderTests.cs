/*
 * Loads a level by number through its scene name in the build's scene list, shows the loading
 * screen while it loads, only logs a missing scene, and destroys a second loader. Every test
 * builds its loader through Loader, which attaches a counting listener and an inactive screen
 * before any load starts.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneLoaderTests : SceneTest
{
    /// <summary>
    /// Counts invocations of OnLevelLoadStarted; xUnit makes a new test-class instance for every
    /// test, so each test starts at zero.
    /// </summary>
    private int levelLoadsStarted;

    /// <summary>A loader as a scene sets it up: a listener on its event and an inactive loading screen.</summary>
    private SceneLoader Loader(GameObject loadingScreen)
    {
        // Level2 is the only level in this list, so LoadLevel(2) finds its scene and LoadLevel(9)
        // does not.
        EngineHost.ScenesInBuild = new[] { "Assets/Scenes/Menu.unity", "Assets/Scenes/Levels/Level2.unity" };
        var loader = Add<SceneLoader>("SceneLoader");
        loader.OnLevelLoadStarted = new UnityEvent();
        loader.OnLevelLoadStarted.AddListener(() => levelLoadsStarted++);
        loadingScreen.SetActive(false);
        // GetField returns null if the field is renamed, and this line would then throw a
        // NullReferenceException.
        typeof(SceneLoader).GetField("LoadingScreen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(loader, loadingScreen);
        return loader;
    }

    [Fact]
    public void LoadLevelShowsTheLoadingScreenUntilOneUpdateAfterTheLevelIsLoaded()
    {
        var screen = new GameObject("LoadingScreen");
        var loader = Loader(screen);

        loader.LoadLevel(2);
        Assert.Equal(1, levelLoadsStarted);

        EngineHost.RunFrame();
        Assert.True(screen.activeSelf);
        // One frame after the call the load has not finished, so no scene is active yet.
        Assert.Null(SceneManager.GetActiveScene().name);

        // The load is done the next frame; the screen stays for one more Update.
        EngineHost.RunFrame();
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
        EngineHost.RunFrame();
        Assert.True(screen.activeSelf);
        EngineHost.RunFrame();
        Assert.False(screen.activeSelf);
    }

    [Fact]
    public void ASceneNotInTheBuildLogsAnErrorAndLoadsNothing()
    {
        var screen = new GameObject("LoadingScreen");
        var loader = Loader(screen);

        string log = CaptureLog(() =>
        {
            loader.LoadLevel(9);
            EngineHost.RunFrames(3);
        });

        Assert.Contains("The scene 'Level9' is not found in the Build Settings.", log);
        // The event fires before the name is checked.
        Assert.Equal(1, levelLoadsStarted);
        Assert.False(screen.activeSelf);
        Assert.Null(SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ASecondSceneLoaderDestroysTheOtherOnAwake()
    {
        var first = Add<SceneLoader>("First");
        SceneLoader second = null;

        string log = CaptureLog(() => second = Add<SceneLoader>("Second"));
        EngineHost.RunFrame();

        Assert.Contains("SceneLoad should be added just once!", log);
        // Unity's overloaded == reports a destroyed object as null while the C# reference remains,
        // and the GameObject is still alive, so only the first component was destroyed.
        Assert.True(first == null);
        Assert.True(first.gameObject != null);
        Assert.True(second != null);
    }
}
