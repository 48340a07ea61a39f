// Stand-in for NGUI 2.x's NGUITools: the UI sound volume and sound playing (there is no audio
// here, so a sound plays nothing).
using UnityEngine;

public static class NGUITools
{
	// Volume of the UI sounds, 0 to 1.
	public static float soundVolume = 1f;

	public static void PlaySound(AudioClip clip, float volume = 1f) { }

	// The nearest T on the object or above it (found without adding one).
	internal static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T[] found = t.gameObject.GetComponents<T>();
			if (found.Length > 0) return found[0];
		}
		return null;
	}
}
