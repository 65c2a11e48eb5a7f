// Stand-in for the screenshot plug-in's ScreenshotManager, which can't be had here: the two events
// that the game subscribes to. Only the plug-in's own saving raises them, and nothing here uses it.
using System;

public class ScreenshotManager
{
#pragma warning disable 0067
	public static event Action ScreenshotFinishedSaving;
	public static event Action ImageFinishedSaving;
#pragma warning restore 0067
}
