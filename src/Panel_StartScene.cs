/*
 * Each public method hides this panel's parent, then, except Scene4, starts its scene's play by
 * finding a named object and calling a method on one of its components.
 */
using UnityEngine;

public class Panel_StartScene : MonoBehaviour {

	public void Scene1(){//Guide
		// Find cannot see inactive objects, so the looked-up objects must lie outside this
		// now-hidden parent.
		transform.parent.gameObject.SetActive(false);
		
		GameObject GameManager = GameObject.Find("GameManager").gameObject;
		GameManager.GetComponent<Game_mng>().AutoIns ();

		Transform Guide = GameObject.Find("Guide").transform;
		// Guide itself must already be active for Find to locate it; only its direct children are
		// activated here.
		foreach(Transform child in Guide){
			child.gameObject.SetActive(true);
		}

	}
	

	public void Scene2(){//Timing
		transform.parent.gameObject.SetActive(false);
		
		GameObject GameManager = GameObject.Find("GameManager").gameObject;
		GameManager.GetComponent<DigitalClock>().TimeCount_Start();//時計スタート
		GameObject DishManager = GameObject.Find("DishManager").gameObject;
		DishManager.GetComponent<DishLeftControl>().AutoInsDish();
	}

	public void Scene3(){//mini
		transform.parent.gameObject.SetActive(false);
		
		GameObject MiniGameManager = GameObject.Find("GameController").gameObject;
		MiniGameManager.GetComponent<Mini3GameManager>().AutoInSMouse();
	}

	public void Scene4(){//Custom
		transform.parent.gameObject.SetActive(false);	
	}

	public void Scene5(){//sorting

		transform.parent.gameObject.SetActive(false);

		GameObject bin2 = GameObject.Find("bin2").gameObject;
		bin2.GetComponent<Bin_Manager> ().AutoInsSort();

	}

}
