/*
 * Initializes ads once at start with the gameId set in the inspector, and only where the platform
 * reports ad support.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
	public string gameId;

	void Start()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(gameId);
		}
	}
}
