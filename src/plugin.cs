/*
 * BepInEx plugin that installs the deer-steering hook when enabled and removes it when disabled,
 * caching its logger and metadata.
 */
using System.Security.Permissions;
using BepInEx;
using BepInEx.Logging;

#pragma warning disable CS0618

namespace ControllableDeer;

[BepInPlugin("examplemaker.controllabledeer", "Controllable Deer", "1.0.0")]
public class Plugin : BaseUnityPlugin
{
    public static ManualLogSource Logger { get; private set; }

    public static string GUID;

    public static string Name;

    public static string Version;

    /// <summary>
    /// Shared guard so repeated OnEnable or OnDisable calls never attach or detach the hook twice.
    /// </summary>
    private static bool IsEnabled;

    public void OnEnable()
    {
        if (IsEnabled)
        {
            return;
        }

        IsEnabled = true;
        Logger = base.Logger;

        Hooks.Apply();

        // Null-conditional reads leave these fields null if metadata is absent.
        GUID = Info?.Metadata?.GUID;
        Name = Info?.Metadata?.Name;
        Version = Info?.Metadata?.Version?.ToString();

        Logger.LogInfo("OnEnable called");
    }

    public void OnDisable()
    {
        if (!IsEnabled)
        {
            return;
        }

        IsEnabled = false;
        Hooks.Unapply();

        Logger.LogInfo("OnDisable called");
    }
}
