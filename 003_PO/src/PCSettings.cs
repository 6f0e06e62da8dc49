/*
 * Holds the PC window size and the launcher's lobby, account and logger values. Awake sets a
 * 1280x720 windowed default, Start applies it, and F11 in Update switches between that stored size
 * windowed and the display's native size in exclusive fullscreen. Init reads the command line; the
 * sizes it stores reach the screen only through a later SetResolution call from Start or the
 * toggle.
 */
using UnityEngine;
using System;

public class PCSettings : MonoBehaviour
{
	static public bool KeepsSettings = true;
    public int ScreenWidth { get; private set; }
    public int ScreenHeight { get; private set; }
    public bool FullScreen { get; private set; }

    string LobbyIP = string.Empty;
    string LoginAccount = string.Empty;
    string LoggerPath = string.Empty;

    private void Awake()
    {
        ScreenWidth = 1280;
        ScreenHeight = 720;
        FullScreen = false;
    }

    private void Start()
    {
        Screen.SetResolution(ScreenWidth, ScreenHeight, FullScreen);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.F11))
        {
            ToggleFullscreen();
        }
    }

    void ToggleFullscreen()
    {
        // This reads the live Screen state rather than FullScreen, so the toggle always flips the
        // mode actually shown.
        if (Screen.fullScreen == true)
        {
            FullScreen = false;
            Screen.SetResolution(ScreenWidth, ScreenHeight, FullScreenMode.Windowed);
        }
        else
        {
            FullScreen = true;
            Screen.SetResolution(Display.main.systemWidth, Display.main.systemHeight, FullScreenMode.ExclusiveFullScreen);
        }
    }

    public bool Init()
	{
		string[] args = System.Environment.GetCommandLineArgs();

        // Fewer than three arguments, or a size that is not an integer, keeps the defaults and
        // still returns true; Init has no path that returns false.
        if (args.Length < 3 || !int.TryParse(args[1], out int width) || !int.TryParse(args[2], out int height))
        {
            Debug.Log("PCSettings: no legacy PC launcher arguments found. Use default window settings.");
            return true;
        }

        // Sizes are raised to at least 640x360, so a width argument of 500 becomes 640.
        ScreenWidth = Mathf.Max(640, width);
        ScreenHeight = Mathf.Max(360, height);

        // With eight or more arguments, or seven whose args[3] is a fullscreen flag, args[3] shifts
        // lobby and account one place. args[5] is not read.
        if (args.Length >= 8 || (args.Length == 7 && bool.TryParse(args[3], out _)))
        {
            if (bool.TryParse(args[3], out bool fullScreen))
            {
                FullScreen = fullScreen;
            }
            LobbyIP = args[4];
            LoginAccount = args[6];
            if (args.Length == 8)
            {
                LoggerPath = args[7];
                UTLoggerLibrary.LoggerManager.Init(LoggerPath);
            }
            return true;
        }

        // Six or seven arguments without a fullscreen flag: for [exe, w, h, lobby, x, account]
        // lobby is args[3] and account is args[5], and a seventh argument is the logger path.
        if (args.Length >= 6)
        {
            LobbyIP = args[3];
            LoginAccount = args[5];
            if (args.Length == 7)
            {
                LoggerPath = args[6];
                UTLoggerLibrary.LoggerManager.Init(LoggerPath);
            }
        }

		return true;
	}

	public string GetLobbyIP()
	{
		return LobbyIP;
	}

	public string GetAccount()
	{
		return LoginAccount;
	}
}
