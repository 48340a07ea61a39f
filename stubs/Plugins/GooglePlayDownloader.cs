// Stand-in for the Google Play OBB downloader plugin (GooglePlayDownloader): this machine is not
// Android, so there is no expansion file to look for or fetch.
using UnityEngine;

public static class GooglePlayDownloader
{
	public static bool RunningOnAndroid()
	{
		return false;
	}

	public static string GetExpansionFilePath()
	{
		return null;
	}

	public static string GetMainOBBPath(string expansionFilePath)
	{
		return null;
	}

	public static void FetchOBB()
	{
		Debug.Log("GooglePlayDownloader: not Android, nothing to fetch");
	}
}
