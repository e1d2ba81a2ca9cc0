using UnityEngine;

public static class AGameUtils
{
	/// <summary>
	/// Opens this game's page in the store, found by its application identifier.
	/// </summary>
	public static void rateUsLink()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}
}
