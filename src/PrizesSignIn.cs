using UnityEngine;
using System.Collections;

public class PrizesSignIn : MonoBehaviour {
	public GameObject popup=null;
	public UnityEngine.UI.RawImage popupBG=null;
	public GameObject UpdateGPGSPopup = null;
	public UnityEngine.UI.Image gSigninSprite=null;
	public UnityEngine.UI.Image gSignOutSprite=null;
	public GameObject NoNetPopUp = null;
	public UnityEngine.UI.Button tapContinue = null;	

	public static bool bYoyoImagehasLoaded;
	
	public SendEmailData sendEmail = null;
	void Start () 
	{
		#if UNITY_ANDROID && !UNITY_AMAZON
		if(GameConstants.userClosed || !Social.localUser.authenticated)
			ActivatePrizes();
		#elif UNITY_IOS && !UNITY_AMAZON
		if(GameConstants.userClosed || !Social.localUser.authenticated)
			ActivatePrizes();
		#endif
	}
	
	public void ActivatePrizes()
	{
		if(GameConstants.prizesActive && !Social.localUser.authenticated)
		{
			StartCoroutine(FetchPopupDetails());
		}
			
	}
	
	void OnEnable()
	{
	}
	
	void OnDestroy()
	{
	}
	
	IEnumerator FetchPopupDetails()
	{
			WWW req	=	new WWW(GameConstants.INTERS_FREQUENCY_LINK);
			
			yield return req;
				
			if (req.error == null) 
			{	
					Hashtable reqData = (Hashtable)MiniJSONModified.jsonDecode (req.text);
					Hashtable result = reqData ["result"] as Hashtable;
					Hashtable prizes = result ["prizes"] as Hashtable;
				
				if(prizes["prize_popup"]!=null)
				{
					WWW prizePop	=	new WWW( prizes["prize_popup"].ToString());	
					yield return prizePop;
					GameConstants.prizesSignPopupLink = prizePop;
					ShowPopup();
				}
				
				
				if(prizes["prize_signin_yoyo"]!=null)
				{
					WWW prizeYoyo		=	new WWW( prizes["prize_signin_yoyo"].ToString());	
					yield return prizeYoyo;
					GameConstants.prizesSigninYoyo =prizeYoyo;
					bYoyoImagehasLoaded=true;
				}
				else
				{
					bYoyoImagehasLoaded=false;
				}
					
			}
	}
	
	
	void ShowPopup()
	{
		popupBG.texture = GameConstants.prizesSignPopupLink.texture;
		popup.SetActive(true);
	}
	
	public void GPlusSignin()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			if(!Social.localUser.authenticated)
			{
				Social.localUser.Authenticate((bool success) => {
					if (success) 
					{
						authenticationSucceededEvent();
					}
					else
					{
						authenticationFailedEvent();
					}
				});
			}
			else
			{
				popup.gameObject.SetActive(false);
			}	
	}
		else
			NoNetPopUp.gameObject.SetActive(true);
	}
	
	public void Close()
	{
	if(!Social.localUser.authenticated)
		{
			GameConstants.userClosed = true;
			popup.gameObject.SetActive(false);
		}
	}
	void authenticationSucceededEvent( string param = null )
	{
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;
		sendEmail.SendMyData();
		GameConstants.autoSignIn = true;																         
		popup.gameObject.SetActive(false);						
	}
	
	void authenticationFailedEvent( string error = null )
	{							
			GameConstants.autoSignIn = false;
			if(error != null && error.Contains("SERVICE_VERSION_UPDATE_REQUIRED"))
			{
				UpdateGPGSPopup.gameObject.SetActive(true);
			}
			gSigninSprite.gameObject.SetActive(true);
			gSignOutSprite.gameObject.SetActive (false);
			tapContinue.gameObject.SetActive(true);
		}

	
	
	
	
	IEnumerator GetMyImage()
	{
		
		WWW req =	new WWW("http://picasaweb.google.com/data/entry/api/user/"+GameConstants.MyPlayerID +"?alt=json");
		yield return req;							
		if (req.error == null) 
		{			 
					 Hashtable reqData 		=	(Hashtable)MiniJSONModified.jsonDecode(req.text);
				     Hashtable entryData	=	reqData["entry"] as Hashtable;
			         Hashtable result		=	entryData["gphoto$thumbnail"] as Hashtable;
			         GameConstants.MyProfileImg		=	new WWW(result["$t"].ToString());
			         GameConstants.myProfileImgLink =   result["$t"].ToString();
			         yield return GameConstants.MyProfileImg;
			         sendEmail.SendMyData();
			         tapContinue.gameObject.SetActive(true);
		             gSigninSprite.gameObject.SetActive(false);
		             gSignOutSprite.gameObject.SetActive (true);
			         popup.gameObject.SetActive(false);
		}
	}
	
	void Update () 
	{
		
	}
}
