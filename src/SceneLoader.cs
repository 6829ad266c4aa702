/*
 * Loads a scene asynchronously through a small state machine. LoadSceneAsync only records the
 * request and sets Starting. The next Update shows the loading screen and starts a coroutine,
 * which waits for the load and then sets Ending. Update then waits one more frame before hiding
 * the screen and returning to Idle. A new call during a load overwrites the pending request
 * fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
public class SceneLoader : MonoBehaviour
{
    protected enum State
    {
        Idle,
        Starting,
        Loading,
        Ending,
    }

    public UnityEvent OnLevelLoadStarted;
    [SerializeField]
    protected GameObject LoadingScreen;
    
    protected State _state;
    protected string _sceneToLoad;
    protected LoadSceneMode _sceneLoadMode;
    protected bool _waitedForOneFrameAfterEnd;
    protected bool _showLoadingScreen;
    
    void Awake()
    {
        // Any other SceneLoader found is destroyed as a component, leaving this one as the single
        // loader.
        var sceneLoaders = FindObjectsOfType<SceneLoader>();

        foreach(SceneLoader sceneLoader in sceneLoaders)
        {
            if(sceneLoader != this)
            {
                Debug.LogError("SceneLoad should be added just once!");
                Destroy(sceneLoader);
            }
        }
    }
    
    public void LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single, bool showLoadingScreen=true)
    {
        // Unknown names are logged and leave the state as it was.
        if(isSceneInBuild(sceneName))
        {
            _sceneToLoad = sceneName;
            _sceneLoadMode = mode;
            _showLoadingScreen = showLoadingScreen;
            _state = State.Starting;
        }
        else
        {
            Debug.LogError($"The scene '{sceneName}' is not found in the Build Settings.");
        }
    }

    void Update()
    {
        // Moving to Loading here means the coroutine starts only once per request.
        if(this._state == State.Starting)
        {
            if(LoadingScreen != null && _showLoadingScreen)
            {
                LoadingScreen.SetActive(true);
            }
            
            _waitedForOneFrameAfterEnd = false;
            _state = State.Loading;
            StartCoroutine(LoadYourAsyncScene());
        }
        else if(_state == State.Ending)
        {
            // The first Ending frame only sets the flag, so the loading screen stays up for one
            // frame after the load completes.
            if(!_waitedForOneFrameAfterEnd)
            {
                _waitedForOneFrameAfterEnd = true;
            }
            else
            {
                // The screen is hidden whether or not it was shown for this load.
                if (LoadingScreen != null)
                {
                    LoadingScreen.SetActive(false);
                }
                
                _state = State.Idle;
            }
        }
    }
    
    IEnumerator LoadYourAsyncScene()
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(_sceneToLoad, _sceneLoadMode);
        
        // Yields once per frame until Unity reports the load as done.
        while (!asyncLoad.isDone)
        {
            yield return null;
        }

        _state = State.Ending;
    }
    
    /// <summary>
    /// Compares against file names without folder or extension: "Assets/Scenes/Level1.unity" takes
    /// the text after the last slash and before the last dot, giving "Level1". The check is
    /// case-sensitive.
    /// </summary>
    protected bool isSceneInBuild(string sceneName)
    {
        List<string> unityScenes = new List<string>();

        for (int i = 0; i < SceneManager.sceneCountInBuildSettings; i++)
        {
            string scenePath = SceneUtility.GetScenePathByBuildIndex(i);
            int slash = scenePath.LastIndexOf("/");
            unityScenes.Add(scenePath.Substring(slash + 1, scenePath.LastIndexOf(".") - slash - 1));
        }
        
        return unityScenes.Contains(sceneName);
    }

    /// <summary>
    /// The event fires before the name check, so it fires even when the scene is missing; level 3
    /// loads "Level3".
    /// </summary>
    public void LoadLevel(int level)
    {
        OnLevelLoadStarted.Invoke();
        LoadSceneAsync($"Level{level}");
    }
}
