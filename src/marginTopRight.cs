using UnityEngine;

public class marginTopRight : MonoBehaviour
{
    public float marginTop = 80.0f;
    public float marginRight = 80.0f;
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame to keep the item pinned to the top-right corner, inset by the two
        // margins.
        gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight, Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
    }
}
