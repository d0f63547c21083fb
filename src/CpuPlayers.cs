/*
 * Holds an empty switc method, so calling it changes nothing.
 */
using UnityEngine;

public class CpuPlayers : MonoBehaviour
{
	public void switc()
	{
	}
}
