/*
 * Moves this object's local position from startPosition to endPosition over 1.5 seconds once Init
 * is called, and adds a random offset that grows and fades again to bend the straight path into an
 * arc.
 */
using UnityEngine;

public class UIStageGoldBoxEffectScript : MonoBehaviour
{
    public Vector3 startPosition;
    public Vector3 endPosition;
    float duration = 1.5f;
    Vector3 speed = new Vector3(2.0f, 0, 0);

    void Update()
    {
        if (inAnimation)
        {
            accumulatedTime += Time.deltaTime;
            transform.localPosition = new Vector3(
                Mathf.Lerp(startPosition.x, endPosition.x, accumulatedTime / duration),
                Mathf.Lerp(startPosition.y, endPosition.y, accumulatedTime / duration),
                0);
            
            Vector3 tempOffset = offset;
            // offsetPer is 1 at time 0 and at duration, and 0 at the midpoint, so the factor 1 -
            // offsetPer² runs 0, 1, 0; at 0.375s offsetPer is 0.5 and three quarters of the offset
            // applies.
            float offsetPer = Mathf.Abs(accumulatedTime - duration / 2) / (duration / 2);
            tempOffset *= (1 - offsetPer * offsetPer);
            transform.localPosition += tempOffset;
        }
    }

    float accumulatedTime;
    bool inAnimation;
    public void Init(Vector3 inputStartPosition, Vector3 inputEndPosition)
    {
        inAnimation = true;
        accumulatedTime = 0;
        startPosition = inputStartPosition;
        endPosition = inputEndPosition;
        // Each component falls between -120 and -40, so the arc always bends toward negative x and
        // y.
        offset = new Vector3(-80 * Random.Range(0.0f, 1.0f) - 40, -80 * Random.Range(0.0f, 1.0f) - 40, 0);
    }
    Vector3 offset;
}
