/*
 * Draws a main menu with immediate-mode GUI: a title image and five buttons that start scene 1,
 * open a store search, open settings, share a link, or open help. Three flags choose what each
 * OnGUI pass draws. helpflag1 and settingsflag show panels and clear Buttons_False to hide the
 * main buttons. escape, set by Update on the Escape key, swaps the menu for a quit dialog. Start
 * fetches data through a DB component and logs the response text.
 */
using UnityEngine;

public class load : MonoBehaviour
{
	public bool settingsflag;
	public bool helpflag1;
	public Texture play;
	public Texture moreapps;
	public Texture settings;
	public Texture share;
	public Texture help;
	bool escape;
	public Texture deer;
	public Texture yes;
	public Texture no;
	public Texture quit;
	public Texture add;
	public GUISkin skin;
	public GUIStyle style;
	public Texture btn7;
	public bool Buttons_False=true;
	public AdmobVNTIS_Interstitial x;
	DB db;
	public WWW results;
	
	void Start ()
	{
		// Needs a GameObject named DB with a DB component on it or a child; otherwise Find or the
		// lookup yields null and the GET call throws.
		db= GameObject.Find("DB").GetComponentInChildren<DB>();
		results = db.GET("http://www.gamedata.example/getdata/data.php?ID=LHDS");
		Debug.Log(results.text);
		escape = false;
	}
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			escape = true;
		}
	}
	
	void OnGUI ()
	{

		// Runs on every GUI pass, so any other timeScale is overwritten while this menu is shown.
		Time.timeScale = 1.0f;
		
		if (helpflag1) {
			GUI.Box (new Rect (Screen.width / 3.9f, Screen.height / 2.8f, Screen.width / 2f, Screen.height / 2.2f), "", skin.customStyles [22]);
			// Cleared on every pass while help is open, keeping the main buttons hidden behind the
			// panel.
			Buttons_False = false;
			GUI.Box (new Rect (Screen.width / 6.8f, Screen.height / 3.1f, Screen.width / 1.5f, Screen.height / 1.8f), "", skin.customStyles [24]);
			if (GUI.Button (new Rect ((Screen.width / 1.16f), Screen.height / 2.7f, Screen.width / 10.5f, Screen.height / 6.5f), "", skin.customStyles [15])) {
				settingsflag = false;
				Buttons_False = true;
				// Help closes only by reloading scene 0, since nothing in this class sets
				// helpflag1 back to false.
				Application.LoadLevel (0);
				Time.timeScale = 1.0f;
				AudioListener.pause = false;
				escape = false;
			}
		}

		if (settingsflag) {
			GUI.Box (new Rect (Screen.width / 3.9f, Screen.height / 2.8f, Screen.width / 2f, Screen.height / 2.2f), "", skin.customStyles [22]);
			Buttons_False = false;
			if (GUI.Button (new Rect ((Screen.width / 2.75f), Screen.height / 1.7f, Screen.width / 10.5f, Screen.height / 6.5f), "", skin.customStyles [20])) {
				// The sound buttons set the global listener volume to full or silent, with no
				// level in between.
				AudioListener.volume = 1.0f;
			}
			if (GUI.Button (new Rect ((Screen.width / 1.785f), Screen.height / 1.7f, Screen.width / 10.5f, Screen.height / 6.5f), "", skin.customStyles [21])) {
				AudioListener.volume = 0.0f;
			}
			// Closes settings and brings back the main buttons without reloading the scene.
			if (GUI.Button (new Rect ((Screen.width / 1.46f), Screen.height / 2.7f, Screen.width / 20.5f, Screen.height / 12.5f), "", skin.customStyles [23])) {
				settingsflag = false;
				Buttons_False = true;
			}
		}
	
		// The help and settings panels above are drawn whatever escape holds; only the title and
		// main buttons depend on it.
		if (!escape) {
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.01f, Screen.width / 1.7f, Screen.height / 3.5f), deer);
			if (Buttons_False) {
                // Space works as a shortcut for the play button, and both load scene 1.
                if (Input.GetKeyDown(KeyCode.Space) || GUI.Button(new Rect((Screen.width * 0.15f), Screen.height * 0.34f, Screen.width * 0.35f, Screen.height * 0.18f), "", skin.customStyles[1]))
                {
                    Application.LoadLevel(1);
				}
                if (GUI.Button(new Rect((Screen.width * 0.04f), Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.13f), "", skin.customStyles[2]))
                {
					Application.OpenURL ("https://play.google.com/store/search?q=exampleapps");
				}
                if (GUI.Button(new Rect((Screen.width * 0.35f), Screen.height * 0.55f, Screen.width * 0.3f, Screen.height * 0.13f), "", skin.customStyles[3]))
                {
					settingsflag = true;
				}
                if (GUI.Button(new Rect((Screen.width * 0.04f), Screen.height * 0.7f, Screen.width * 0.3f, Screen.height * 0.13f), "", skin.customStyles[4]))
                {
					Application.OpenURL ("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.lionhunt");
				}
                if (GUI.Button(new Rect((Screen.width * 0.35f), Screen.height * 0.7f, Screen.width * 0.3f, Screen.height * 0.13f), "", skin.customStyles[5]))
                {
					helpflag1 = true;
				}
			}
		}
		// In the escape dialog the first button quits the application and the second reloads scene
		// 0 and clears escape.
		if (escape) {
			GUI.Box (new Rect (Screen.width / 3.9f, Screen.height / 3.8f, Screen.width / 2f, Screen.height / 2.2f), "", skin.customStyles [6]);
			if (GUI.Button (new Rect ((Screen.width / 2.95f), Screen.height / 1.92f, Screen.width / 8.57f, Screen.height / 8.57f), "", skin.customStyles [7])) {
				Application.Quit ();
			}
			if (GUI.Button (new Rect ((Screen.width / 1.86f), Screen.height / 1.9f, Screen.width / 9f, Screen.height / 9f), "", skin.customStyles [8])) {
				Application.LoadLevel (0);
				escape = false;
			}
		}
		// Overwrites the current skin's button style, so btn7 and any later default-styled button
		// use style; GUILayout places it by automatic layout, not a fixed Rect.
		GUI.skin.button=style;
		GUILayout.Button (btn7);
	}
}
