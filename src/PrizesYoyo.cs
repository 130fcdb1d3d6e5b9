using UnityEngine;
using System.Collections;

public class PrizesYoyo : MonoBehaviour {

	public GameObject yoyoMain=null;
	public SendEmailData sendEmail = null;
	public GameObject UpdateGPGSPopup;

	void Start () 
	{
		#if UNITY_ANDROID && !UNITY_AMAZON
		if(PrizesSignIn.bYoyoImagehasLoaded && !Social.localUser.authenticated)
		{
			GetComponent<UnityEngine.UI.RawImage>().texture = GameConstants.prizesSigninYoyo.texture;
			StartCoroutine(YoyoBegin());
			yoyoMain.SetActive(true);
		}
		else
		{
			yoyoMain.SetActive(false);
		}
		#endif
	}
	void OnEnable()
	{
	}
	
	void OnDestroy()
	{
	}
	
	IEnumerator YoyoBegin()
	{
		yield return new WaitForSeconds(0.1f);
		yoyoMain.animation.Play("Yoyo_BallBounce_Prizes");
	}
	
	public void PrizesSignin()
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
	
	void authenticationSucceededEvent( string param = null )
	{
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;
		sendEmail.SendMyData();
		GameConstants.autoSignIn = true;															         
		yoyoMain.SetActive(false);					
		StartCoroutine(GetMyImage());
	}
	
	void authenticationFailedEvent( string error = null)
	{		
			GameConstants.autoSignIn = false;	
			if(error != null && error.Contains("SERVICE_VERSION_UPDATE_REQUIRED"))
			{
				UpdateGPGSPopup.gameObject.SetActive(true);
			}
	}	
	
	IEnumerator GetMyImage()
	{
		
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName = Social.localUser.userName;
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
			         yoyoMain.SetActive(false);
		}
	}
	
	void Update () 
	{
		
	}
}
