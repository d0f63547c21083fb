using UnityEngine;

/// <summary>
/// While daga is on, the camera keeps the offset it had from the midpoint of the two fighters.
/// </summary>
public class CameraMovement : MonoBehaviour
{
    public bool daga;
    public GameObject player1;
    public GameObject player2;
    private bool following;
    private Vector3 offset;

    void Update()
    {
        Vector3 mid = (player1.transform.position + player2.transform.position) * 0.5f;
        if (daga)
        {
            if (!following)
            {
                offset = transform.position - mid;
            }
            transform.position = mid + offset;
        }
        following = daga;
    }
}
