/*
 * Leaves for the "Menu" scene after the clip's length plus five seconds, or sooner on a frame
 * where TouchController.instance reports isTouchScreen after its touchScreen call.
 */
using UnityEngine;
using System.Collections;

public class EsperarFD : MonoBehaviour
{

	Animator animator;
	[SerializeField]
	AnimationClip clip;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (Esperar ());
	}
	
	// Update is called once per frame
	void Update ()
	{
		SaltarIntro ();
	}

	IEnumerator Esperar ()
	{		
		yield return new WaitForSeconds (clip.length + 5f);
		Application.LoadLevel ("Menu");
	}
	void SaltarIntro ()
	{
		TouchController.instance.touchScreen ();
		if (TouchController.instance.isTouchScreen) {
			Application.LoadLevel ("Menu");
		}
	}
	
}
