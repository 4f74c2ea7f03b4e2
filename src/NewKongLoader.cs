/*
 * On start, asks the host web page to initialise its API. The page calls back with the user's
 * details, and scores are sent to its stats function.
 */
using UnityEngine;

public class NewKongLoader : MonoBehaviour {

    private bool isKongregate = false;

    //User Variables
    private int userId;
    private string username = "Guest";
    private string gameAuthToken = string.Empty;


    private void Start () {
	        Application.ExternalEval ("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');};");
	}
	
	void OnKongregateAPILoaded(string userInfoString) {
		isKongregate = true;
		// Input is id|name|token, and "|"[0] turns the one-character string into the char
		// separator that Split takes.
		string[] userInfoParams = userInfoString.Split ("|"[0]);
		userId = int.Parse(userInfoParams[0]);
		username = userInfoParams[1];
		gameAuthToken = userInfoParams[2];
		
	}


    public void submitScore(int tmpScore)
    {
        Application.ExternalCall("kongregate.stats.submit", "Score", tmpScore);
    }

}
