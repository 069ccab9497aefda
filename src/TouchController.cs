/*
 * Reads touch input for other scripts: touchScreen sets a pressed flag, and the Touching coroutine
 * finds the 2D collider under each new touch, stores its object and plays the hit effect for some
 * layers. The object persists across scenes as a single instance.
 */
using UnityEngine;
using System.Collections;

public class TouchController : MonoBehaviour {

	//Public variables
	public static TouchController instance; 
	public bool isTouchScreen;
	public bool isTouchedCollider;
	public Vector2 position;
	public GameObject touchedObject;


	RaycastHit hit;




	void Awake() {
		
		
		MakeSingleton();

	
		

		
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void MakeSingleton(){
		
		
		if (instance != null) {
			
			Destroy(gameObject);
		}
		else {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		
	}



	public void touchScreen()
	{

		foreach (Touch touch in Input.touches) 
		{

			// Each touch overwrites the flag, so the last touch decides; with no touches the flag
			// keeps its old value.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved) {
				isTouchScreen = true;
			}
			else {
				isTouchScreen = false ;
			}

		}
		
		
	}


	public IEnumerator Touching() 

	{
		yield return StartCoroutine (mycoroutine.realWaitForSeconds (0.001f)); 



		
		int count = Input.touchCount;
		
		for(int i = 0; i < count; i++) {
			Touch touch = Input.GetTouch(i);
			
			
			//Check when the screen is touched
			if (touch.phase == TouchPhase.Began ) {
				
				
				
				// The world point keeps only x and y, which OverlapPoint and Golpe use.
				Vector2 tapPoint = Camera.main.ScreenToWorldPoint(touch.position);
				Collider2D colliderTouched = Physics2D.OverlapPoint(tapPoint);


				if (colliderTouched != null ){ 



				
					touchedObject = colliderTouched.gameObject; 


					if(colliderTouched.gameObject.layer == 8 || colliderTouched.gameObject.layer == 9 || colliderTouched.gameObject.layer == 10){

						StartCoroutine( EffectsController.instance.Golpe(tapPoint));

					}

				

				}

				
			} else if (touch.phase == TouchPhase.Ended){



				// Any ending touch clears the stored object, even while another finger is still
				// down.
				touchedObject = null; 

			}


		}

	} 

	
}
