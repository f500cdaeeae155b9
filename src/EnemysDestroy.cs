/*
 * Handles a clickable creature in a whack-a-mole style minigame. A click plays a hit sound, then a
 * random reaction sound, and adds points. Scoring can raise the shared game speed and end the
 * round on a win. des instead costs a heart and can end the round on a loss. Both paths ask
 * Mini3GameManager to stop spawning and Sprite_mn3 to redraw the score or heart display.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EnemysDestroy : MonoBehaviour {
    Text heart;
    Text score;
    /// <summary>
    /// Static so it survives creature destruction; Mini3GameManager.Start resets it and
    /// Sprite_mn3.scoreMn3 reads it.
    /// </summary>
    public static int scoreNum;

    public AudioClip bua;
    public AudioClip a;
    public AudioClip b;
    public void des()
    {
        // The guard keeps heartNum at zero or above, since Sprite_mn3.sHeart uses it as an array
        // index.
        if (Mini3GameManager.heartNum > 0)
        {
            Mini3GameManager.heartNum--;
        }

        GameObject gmHeart = GameObject.Find("SpriteScore_Heart").gameObject;
        gmHeart.GetComponent<Sprite_mn3>().sHeart();
        if (Mini3GameManager.heartNum == 0)
        {
            GameObject.Find("Button").transform.FindChild("GameOver").gameObject.SetActive(true);
            Mini3GameManager temp = GameObject.Find("GameController").GetComponent<Mini3GameManager>();
            temp.cantInvo();
        }
        GameObject c = GameObject.Find("SmileAudio").gameObject;
        c.GetComponent<AudioSource>().Play();
        Destroy(transform.parent.gameObject);
    }
    void OnMouseDown()
    {
        AudioSource audioSource = GetComponent<AudioSource>();
        audioSource.clip = bua;
        audioSource.Play();
        StartCoroutine(PlayReactionLater());
        // Each hit adds 10, so every second hit (20, 40, 60…) raises speedGame by 0.5, which only
        // affects creatures spawned afterwards.
        scoreNum = scoreNum + 10;
        if (scoreNum % 20 == 0)
        {
            Mini3GameManager.speedGame += 0.5f;
        }
        // An exact match means the win fires once, on the tenth hit.
        if (scoreNum == 100)
        {
            Debug.Log("xongggggggg");
            GameObject.Find("Button").transform.FindChild("btn_NextMini").gameObject.SetActive(true);
            Mini3GameManager temp = GameObject.Find("GameController").GetComponent<Mini3GameManager>();
            temp.cantInvo();

        }

        GameObject score = GameObject.Find("SpriteScore_Heart").gameObject;
        score.GetComponent<Sprite_mn3>().scoreMn3();
        // Stopping the animator freezes the creature so the hammer child can play instead; with the
        // collider off, each creature scores only once.
        GetComponent<Animator>().enabled = false;
        GetComponent<Collider2D>().enabled = false;
        transform.FindChild("bua").gameObject.SetActive(true);
    }

    IEnumerator PlayReactionLater()
    {
        // The delay lets the hit clip start before the same AudioSource switches to a reaction
        // clip; Range(0, 2) yields 0 or 1.
        yield return new WaitForSeconds(0.3f);
        AudioSource asou = GetComponent<AudioSource>();
        int aa = Random.Range(0, 2);
        if (aa == 0)
        {
            asou.clip = a;
        }
        else
        {
            asou.clip = b;
        }
        asou.Play();
    }
}
