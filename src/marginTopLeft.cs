/*
 * Pins the object each frame to the camera's top-left corner, shifted right by itemWidth plus
 * marginLeft and down by marginTop, all in world units.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour
{
    public float marginTop = 0f;
    public float marginLeft = 0f;
    float itemWidth;
    float itemHeight;

    public static bool zooming = false;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).x + itemWidth + marginLeft,
            Camera.main.ViewportToWorldPoint(new Vector2(0, 1)).y - marginTop);
    }
}
