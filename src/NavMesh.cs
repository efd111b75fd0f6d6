/*
 * Moves a NavMeshAgent toward the gaurd transform and picks its animation from its distance to
 * each of two enemy transforms, then draws end-of-round panels. Update sets the static dead flag
 * when the death clip plays within 1–3 units, and sets deadWolf once both enemies are gone. OnGUI
 * reads those flags, schedules stopTime, offers replay, menu or next-level buttons, and requests
 * an ad through deathCounter1.
 */
using UnityEngine;

public class NavMesh : MonoBehaviour
{
	public Texture level;
	public Texture level_c;
	public Texture replay;
	public Texture next;
	public Texture menu;
	public Transform enemy;
	public Transform enemy1;
	public Transform gaurd;
	public Texture resume;
	bool deadWolf;
	public Texture btnTexture7;
	public GUISkin skin;
	public GUIStyle style;
	public Texture btn7;
	public GameObject damage;
	private NavMeshAgent agent;
	/// <summary>
	/// Only the first OnGUI pass with either panel showing prints and requests an ad, because both
	/// panels share this counter.
	/// </summary>
	private int deathCounter1 = 0;
	private bool pause_Ad = true;
	
	//mainPlayer
	static bool dead = false;
	
	void Start ()
	{
		// dead is static, so it survives scene reloads and must be cleared here.
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();
		AudioListener.pause = false;
		// Undoes the zero time scale that stopTime may have left.
		Time.timeScale = 1;
	}
	void Update ()
	{
		// Hidden every frame, then shown again only while an enemy is within 1 to 5 units.
		damage.SetActive(false);
		if(enemy) {
			float distance = Vector3.Distance (enemy.position, transform.position);
			// Bands: (1,3] death, (3,5] hit, [6,40] run at 4.3, [41,70] walk at 2; distances such
			// as 0.8, 5.5, 40.5 or 80 match none and leave the agent unchanged.
			if(distance>1&&distance<=3){
				agent.SetDestination (gaurd.position);
				//Attack
				animation.Play ("death");
				damage.SetActive(true);
				if(animation["death"].enabled){
					agent.Stop(true);
					print("dead true");
					dead = true;
				}
				
			}
			else if(distance>3&&distance<=5){
				agent.SetDestination (gaurd.position);
				//GetHit
				animation.Play("getHit");
				damage.SetActive(true);
				agent.Stop(true);
				
			}
			else if(distance>=6&&distance<=40) {
				agent.speed = 4.3f;
				agent.SetDestination (gaurd.position);
				animation.Play ("run");
			}
			else if(distance>=41&&distance<=70){
				agent.speed = 2;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}

		}
		
		// Uses the same bands as enemy, but runs later, so its speed and animation win when both
		// are in range.
		if(enemy1) {
			float distance1 = Vector3.Distance (enemy1.position, transform.position);
			if(distance1>1&&distance1<=3){
				agent.SetDestination (gaurd.position);
				//Attack
				animation.Play ("death");
				damage.SetActive(true);
				if(animation["death"].enabled){
					agent.Stop(true);
					print("dead true");
					dead = true;
				}
			}
			else if(distance1>3&&distance1<=5){
				agent.SetDestination (gaurd.position);
				//GetHit
				animation.Play("getHit");
				damage.SetActive(true);
				agent.Stop(true);
			}
			else if(distance1>=6&&distance1<=40) {
				agent.speed = 4.3f;
				agent.SetDestination (gaurd.position);
				animation.Play ("run");
			}
			else if(distance1>=41&&distance1<=70){
				agent.speed = 2;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}
		}
		// A destroyed Unity object tests as false, so this fires once both enemies are gone.
		if(!enemy&&!enemy1) {
			//NPC Die
			animation.Play ("Take 001");
			agent.Stop(true);
			deadWolf = true;
		}
	}
	void stopTime(){
		Time.timeScale = 0;
	}
	
	void OnGUI(){
		
		damage.SetActive(false);
		if(dead){
			Invoke("stopTime", 3);
			GUI.Box(new Rect((Screen.width/3.9f), (Screen.height/3.8f), ((Screen.width/2f)), ((Screen.height/2f))),level, skin.customStyles[10]);
			if(GUI.Button(new Rect((Screen.width/2.75f), (Screen.height/2.12f), ((Screen.width/10.5f)), ((Screen.height/6.5f))),replay, skin.customStyles[14])){
				dead = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(new Rect((Screen.width/1.785f), (Screen.height/2.12f), ((Screen.width/10.5f)), ((Screen.height/6.5f))),menu, skin.customStyles[15])){
				dead = false;
				Application.LoadLevel(0);
			}
			if (deathCounter1++ == 0) 
			{
				print ("GameOver");
				pause_Ad = true;
				FPSInputController.showAds(2);
			}
		}
		if(deadWolf){
			Invoke("stopTime", 3);
			GUI.Box(new Rect((Screen.width/3.9f), (Screen.height/3.8f), ((Screen.width/2f)), ((Screen.height/2f))),"",skin.customStyles[11]);
			AudioListener.pause = true;
			if(GUI.Button(new Rect((Screen.width/2.75f), (Screen.height/2.12f), ((Screen.width/10.5f)), ((Screen.height/6.5f))),"",skin.customStyles[14])){
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause = false;
				deadWolf = false;
				
			}
			if(GUI.Button(new Rect((Screen.width/1.785f), (Screen.height/2.12f), ((Screen.width/10.5f)), ((Screen.height/6.5f))),"",skin.customStyles[19])){
				// Loads the build index after the current scene.
				Application.LoadLevel(Application.loadedLevel + 1);
				AudioListener.pause = false;
				deadWolf = false;
			}
			if (deathCounter1++ == 0) 
			{
				print ("GameWon");
				pause_Ad = true;
				FPSInputController.showAds(3);
			}
		}
	}
}
