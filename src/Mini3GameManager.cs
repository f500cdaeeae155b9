/*
 * Spawns creatures on a timer into six fixed slots and owns the static speed and heart counters.
 * AutoInSMouse starts a repeating spawn every second, and cantInvo stops it. Each spawn picks a
 * random prefab and a slot that differs from the previous one. It sets the creature's animator
 * speed from speedGame, so speed changes only reach new creatures.
 */
using UnityEngine;
using System.Collections;

public class Mini3GameManager : MonoBehaviour {
    public static float speedGame;
    public static int heartNum;


    int max;
    public GameObject[] enemys;
    public GameObject[] enemys_2;
    /// <summary>
    /// Two rows of three: x at -4.65, 0 and 4.65; y at -1.5 for slots 0–2 and -5.3 for slots 3–5.
    /// </summary>
    Vector3[] vitri = new Vector3[6];
    /// <summary>
    /// Static and starting at 0, so slot 0 is never the first spawn slot.
    /// </summary>
    static int checkVt = 0;
    int vt;
    GameObject enemy;
	// Use this for initialization
	void Start () {
        vitri[0] = new Vector3(-4.65f, -1.5f, 0);
        vitri[1] = new Vector3(0, -1.5f, 0);
        vitri[2] = new Vector3(4.65f, -1.5f, 0);
        vitri[3] = new Vector3(-4.65f, -5.3f, 0);
        vitri[4] = new Vector3(0, -5.3f, 0);
        vitri[5] = new Vector3(4.65f, -5.3f, 0);
        heartNum = 5;
        EnemysDestroy.scoreNum = 0;
        speedGame = 1f;
        max = 18;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void insEnemys()
    {
        StartCoroutine(LowerMaxLater());
        int rEnemy = Random.Range(0, 6);
         rand();
        // Lower-row slots take prefabs from enemys_2, and upper-row slots take them from enemys;
        // both arrays need at least six entries.
        if (vt >= 3 && vt <= 6)
        {
            enemy = Instantiate(enemys_2[rEnemy], vitri[vt], Quaternion.identity) as GameObject;
        }
        else if (vt < 3)
        {
            enemy = Instantiate(enemys[rEnemy], vitri[vt], Quaternion.identity) as GameObject;
        }
          
        Transform parent = GameObject.Find("Enemys").transform;
        enemy.transform.parent = parent;
        enemy.name = enemys[rEnemy].name;
        Animator anim = enemy.transform.FindChild(enemys[rEnemy].name).gameObject.GetComponent<Animator>();
        anim.speed = speedGame;
    }
    void rand()
    {
        // Rerolls recursively until the slot differs from the last one, so two spawns in a row
        // never share a slot.
        vt = Random.Range(0,6);
        if (vt == checkVt)
        {
            rand();
        }
        else
        {
            checkVt = vt;
           
        }
    }
    IEnumerator LowerMaxLater()
    {
        yield return new WaitForSeconds(5f);
        // Each spawn queues one decrement five seconds later, bringing max from 18 down to a floor
        // of 6.
        if (max > 6)
        {
            max = max - 1;
        }
    }
    public void cantInvo()
    {
        CancelInvoke("insEnemys");
    }
    public void AutoInSMouse()
    {
        InvokeRepeating("insEnemys", 1f, 1f);
    }
   
}
