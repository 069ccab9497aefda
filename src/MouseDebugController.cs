/*
 * Each frame Update stores in TouchController.instance.touchedObject the GameObject whose 2D
 * collider sits under the cursor when the left button goes down, starting EffectsController's
 * Golpe coroutine there, or null otherwise.
 */
using UnityEngine;

public class MouseDebugController : MonoBehaviour
{

	public static MouseDebugController instance;

	void Awake ()
	{
		instance = this;
	}

	void Update ()
	{
		
		if (TouchController.instance != null) {
			TouchController.instance.touchedObject = MethodMouse ();
		}
	}

	public GameObject MethodMouse ()
	{
		if (Input.GetMouseButtonDown (0)) {
			Vector2 mousePosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			Collider2D touched = Physics2D.OverlapPoint (mousePosition);
			if (touched != null) {
				StartCoroutine (EffectsController.instance.Golpe (mousePosition));
				return touched.gameObject;

			} else {
				return null;
			}
		} else {
			return null;
		}
	}

}
