/*
 * Stores booleans in PlayerPrefs as the ints 1 and 0 through static helpers, and flushes
 * PlayerPrefs to storage whenever the application loses focus. Startup only marks the manager as
 * started.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class PrefsManager : MonoBehaviour, IGameManager
{
    private const int StorageFalse = 0;
    private const int StorageTrue = 1;

    private int _canQuit;

      public ManagerStatus status {get; private set;}

    public void Startup()
    {
        status = ManagerStatus.Started;
    }

    public void Update(){
       
       
    }

    public void OnApplicationFocus(bool focus)
    {
        if (!focus)
         {
                PlayerPrefs.Save();
        }
    }
    
    /// <summary>
    /// true is stored as 1 and false as 0.
    /// </summary>
    public static void SetBool(string key, bool value)
    {
        int store = value ? StorageTrue : StorageFalse;
        PlayerPrefs.SetInt(key, store);
    }

    /// <summary>
    /// A missing key reads as 0 and so as false; any stored value other than 1 is also false.
    /// </summary>
    public static bool GetBool(string key)
    {
        int store = PlayerPrefs.GetInt(key);

        return store == StorageTrue;
    }

    /// <summary>
    /// The default is turned into 1 or 0 first, so a missing key returns defaultValue.
    /// </summary>
    public static bool GetBool(string key, bool defaultValue)
    {
        int store = defaultValue ? StorageTrue : StorageFalse;

        store = PlayerPrefs.GetInt(key, store);

        return store == StorageTrue;
    }

    public void SavePrefs()
{
        PlayerPrefs.Save();
}
}
