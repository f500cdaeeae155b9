using UnityEngine;
using System.Collections;

public class tamNgamControl : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // The one-second fade matches the one-second wait before destruction, so the mark
        // disappears once fully faded.
        iTween.FadeTo(this.gameObject, 0, 1f);
        StartCoroutine(DestroyLater());
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator DestroyLater()
    {
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
