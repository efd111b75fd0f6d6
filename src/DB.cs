using UnityEngine;
using System.Collections;

/// <summary>
/// Asks the game-data server. GET starts the request and hands back its WWW at once; the answer, or
/// the error, is logged once the request is done.
/// </summary>
public class DB : MonoBehaviour
{
	public WWW GET(string url)
	{
		WWW www = new WWW(url);
		StartCoroutine(WaitForRequest(www));
		return www;
	}

	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		if (www.error == null) {
			Debug.Log("WWW Ok!: " + www.text);
		} else {
			Debug.Log("WWW Error: " + www.error);
		}
	}
}
