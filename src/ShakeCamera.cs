using UnityEngine;

/// <summary>
/// Shakes the transform it sits on for a short time, then puts it back where it was.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    public float duration = 0.5f;
    public float amount = 0.1f;
    private float left;
    private Vector3 origin;

    public void DoShake()
    {
        if (left <= 0)
        {
            origin = transform.position;
        }
        left = duration;
    }

    void Update()
    {
        if (left > 0)
        {
            left -= Time.deltaTime;
            transform.position = origin;
            if (left > 0)
            {
                transform.position += new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
            }
        }
    }
}
