/*
 * Wraps the Soomla Profile API for posting a status to Facebook or Twitter and reports each
 * outcome through the achievement panel's notification. A share posts at once when already logged
 * in; otherwise it logs in first and LoginFinished posts. In both cases a logout follows
 * immediately after the post. Results arrive as ProfileEvents callbacks, subscribed while the
 * component is enabled, and a completed post is passed on to MainMenuController. The object is
 * kept as a single instance across scenes.
 */
using System;
using UnityEngine;
using Soomla.Profile;









public class SocialMediaControler : MonoBehaviour
{


	public static SocialMediaControler instance;
	

	void Awake () {
		
		MakeSingleton();
		

		

		
	
			
			
	}
	
	void Start () {

		SoomlaProfile.Initialize ();
			
	}




		
	void Update()
	{

		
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




	void OnEnable()
	{

		// Every handler added here is removed in OnDisable, so a disabled or destroyed instance
		// stops receiving profile events.
		ProfileEvents.OnLoginFailed 			+= LoginFailed;
		ProfileEvents.OnLoginCancelled 			+= LoginCanceled;
		ProfileEvents.OnLoginFinished 			+= LoginFinished;
		ProfileEvents.OnLogoutFinished 			+= LogOutFinished;
		ProfileEvents.OnLogoutFailed 			+= LogOutFailed;

		ProfileEvents.OnSocialActionFinished 	+= SocialActionFinished;
		ProfileEvents.OnSocialActionFailed 		+= SocialActionFailed;
		ProfileEvents.OnSocialActionCancelled 	+= SocialActionCanceled;
	}



	void OnDisable()
	{

		ProfileEvents.OnLoginFailed 			-= LoginFailed;
		ProfileEvents.OnLoginCancelled 			-= LoginCanceled;
		ProfileEvents.OnLoginFinished 			-= LoginFinished;
		ProfileEvents.OnLogoutFinished 			-= LogOutFinished;
		ProfileEvents.OnLogoutFailed 			-= LogOutFailed;
		
		ProfileEvents.OnSocialActionFinished 	-= SocialActionFinished;
		ProfileEvents.OnSocialActionFailed 		-= SocialActionFailed;
		ProfileEvents.OnSocialActionCancelled 	-= SocialActionCanceled;
	}



	public void SocialActionFinished(Provider provider, SocialActionType action, string payload )
	{

		if (provider == Provider.FACEBOOK) {
			if (action == SocialActionType.UPDATE_STATUS) {
				
				// Only Facebook posts raise this flag; Twitter posts reach postCompleted without
				// it.
				MainMenuController.instance.facebookPostCompleted = true; 
				
				MainMenuController.instance.postCompleted(); 
				
			}
		} else if (provider == Provider.TWITTER) {
			if (action == SocialActionType.UPDATE_STATUS) {
				
				
				
				MainMenuController.instance.postCompleted(); 
				
			}
		}
	}

	
	public void SocialActionFailed(Provider provider, SocialActionType action, String failed, String payload )
	{
		

		if (provider == Provider.FACEBOOK) {
			if (action == SocialActionType.UPDATE_STATUS) {


				// An empty coin string makes the notification hide the coin icon.
				LogrosControler.instance.notification("Post Failed" , "" ); 
				
			}
		} else if (provider == Provider.TWITTER) {
			if (action == SocialActionType.UPDATE_STATUS) {


				LogrosControler.instance.notification("Post Failed" , "" ); 
				
			}
		}

	}

	public void SocialActionCanceled(Provider provider, SocialActionType action, string payload )
	{


		if (provider == Provider.FACEBOOK) {
			if (action == SocialActionType.UPDATE_STATUS) {


				LogrosControler.instance.notification("Post Cancelled" , "" ); 
				
			}
		} else if (provider == Provider.TWITTER) {
			if (action == SocialActionType.UPDATE_STATUS) {

				LogrosControler.instance.notification("Post Cancelled" , "" ); 
				
			}
		}
	}




	void LoginFailed(Provider provider, String message, bool bolean, String payload)
	{
		

		
		// Login failures show one message for any provider.
		LogrosControler.instance.notification("Login Failed" , "" ); 
		
		
	}

	void LoginCanceled(Provider provider, bool bolean, String payload)
	{
	
			
			if (provider == Provider.FACEBOOK) {
							
			} else if (provider == Provider.TWITTER) {
					
			} 
					
					
			LogrosControler.instance.notification("Login Canceled" , "" ); 
					
			
	}
	
	void LoginFinished(UserProfile userProfileJson, bool boolean, String payload)
	{


		if (userProfileJson.Provider == Provider.FACEBOOK) {
			// Posts right after a successful login and logs out at once, so each share is a full
			// login, post and logout cycle; LogOutFinished then shows its own notification after
			// this one.
			SoomlaProfile.UpdateStatus (Provider.FACEBOOK, IdiomController.instance.publishon(), null, null, true); 

			
			logOut(Provider.FACEBOOK); 
		} else if (userProfileJson.Provider == Provider.TWITTER) {


			SoomlaProfile.UpdateStatus (Provider.TWITTER, IdiomController.instance.publishon(), null, null, true); 


			
			logOut(Provider.TWITTER); 
		} 
		
		
		
		
		
		// Shown for every finished login, including providers other than the two handled above.
		LogrosControler.instance.notification("Connected" , "" ); 
		
	}


	
	void LogOutFinished(Provider provider)
	{
		
		if (provider == Provider.FACEBOOK) {
			
			
			
			
		} else if (provider == Provider.TWITTER) {
			
			
			
		} 
		
		
		LogrosControler.instance.notification("Disconnected" , "" ); 
		
		
	}
	
	void LogOutFailed(Provider provider, String message)
	{

		if (provider == Provider.FACEBOOK) {
			
			
			
			
		} else if (provider == Provider.TWITTER) {
			
			
			
		} 


		LogrosControler.instance.notification("Conexion Failed" , "" ); 
		
		
		
	}



	public void RateOurApp()
	{

		// Opens the store rating page through Soomla; no result is handled here.
		SoomlaProfile.OpenAppRatingPage (); 
	}


	public void logIn(Provider provider)
	{
		
		if (provider == Provider.FACEBOOK) {
			
			// The outcome arrives later through LoginFinished, LoginFailed or LoginCanceled, not
			// as a return value.
			SoomlaProfile.Login(Provider.FACEBOOK, null, null); 
			
			
			
		} else if (provider == Provider.TWITTER) {
			
			SoomlaProfile.Login(Provider.TWITTER, null, null); 
			
			
			
			
		} 
		

	}

	public void logOut(Provider provider)
	{
		
		// Providers other than Facebook and Twitter are ignored.
		if (provider == Provider.FACEBOOK) {
			
			SoomlaProfile.Logout(Provider.FACEBOOK); 
			
			
			
		} else if (provider == Provider.TWITTER) {
			
			SoomlaProfile.Logout(Provider.TWITTER); 
			
			
			
			
		} 
		


		
	}

	public void shareUsOnFacebook()
	{

		// With an existing session the post goes out without a login, and the logout right after
		// means the next share goes through login again.
		if (SoomlaProfile.IsLoggedIn (Provider.FACEBOOK)) {
			
			SoomlaProfile.UpdateStatus(Provider.FACEBOOK, IdiomController.instance.publishon() , null, null, true); 
			logOut(Provider.FACEBOOK); 

			
		} else {
			
			logIn(Provider.FACEBOOK); 
			
		}


	}

	public void shareUsOnTwitter()
	{

		if (SoomlaProfile.IsLoggedIn (Provider.TWITTER)) {
			
			SoomlaProfile.UpdateStatus(Provider.TWITTER, IdiomController.instance.publishon () , null, null, true); 
			logOut(Provider.TWITTER); 

			
		} else {
			
			logIn(Provider.TWITTER); 
			
		}
	}








}
