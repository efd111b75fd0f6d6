/*
 * Moves a NavMeshAgent toward target each frame, picking speed, animation and sound by distance.
 * When target is null, Update stops the agent and sets dead. OnGUI reads that flag to draw a
 * paused overlay with retry and menu buttons.
 */
using UnityEngine;

public class NevMesh : MonoBehaviour {
	public Texture replay;
	public Texture menu;
	public Transform target;
	private bool dead;
    public Texture level;
    public Texture btnTexture7;
    private NavMeshAgent agent;
	public GUISkin skin;
	public GUIStyle style;
	public Texture btn7;
    public AudioClip howl;
	public AudioClip bite;
	public AudioClip Die;
	public AudioClip Alert;
	int deathCounter1;
    public AdmobVNTIS_Interstitial x;
    bool pause_Ad = true;

	void Start(){
		dead = false;
		agent = GetComponent<NavMeshAgent> ();
	}

	/// <summary>
	/// Bands are tested in order: above 1 to 2 roar, above 3 to 5 jumpAttack, above 5 to 39 run at
	/// speed 6, 40 to 80 walk at speed 2, above 80 roar. The close bands keep the last speed set,
	/// so at 20 units the agent runs at 6.
	/// </summary>
	void Update () {
	if(target){
	float dist = Vector3.Distance(target.position, transform.position);
		if(dist > 1.0f && dist <= 2.0f){
			agent.SetDestination(target.position);
			animation.Play("roar");
			// Checking isPlaying stops one-shot clips from stacking.
			if(!audio.isPlaying) audio.PlayOneShot(bite);
		}
		else if (dist > 3.0f && dist <= 5.0f){
			agent.SetDestination(target.position);
			animation.Play("jumpAttack");
			if(!audio.isPlaying) audio.PlayOneShot(bite);
		}
		else if (dist > 5.0f && dist <= 39.0f){
			agent.speed = 6.0f;
			agent.SetDestination(target.position);
			animation.Play("run");
			if(!audio.isPlaying) audio.PlayOneShot(howl);
		}
		else if (dist >= 40.0f && dist <= 80.0f){
			agent.speed = 2.0f;
			agent.SetDestination(target.position);
			animation.Play("walk");}
		else if  (dist > 80.0f){animation.CrossFade("roar");}
	}
	 else if(!target){
	agent.Stop(true);
	animation.Play("walk");
	dead= true;}
	}
	

	void OnGUI() {
	if(dead){
	print("Stag Dead"); 
	GUI.skin = skin;
	GUI.Box(new Rect (Screen.width /3.9f, Screen.height/3.8f, Screen.width/2f, Screen.height/2f), "", skin.customStyles[10]);
	AudioListener.pause = true;
	// Both buttons reset timeScale and unpause audio: the first reloads the current scene, the
	// second loads scene 0.
	if (GUI.Button (new Rect ((Screen.width / 2.75f), Screen.height / 2.12f, Screen.width/10.5f, Screen.height / 6.5f), "", skin.customStyles [14])) {
	Application.LoadLevel (Application.loadedLevel);
	dead=false;
	Time.timeScale = 1.0f;
	AudioListener.pause = false;} 
	if (GUI.Button (new Rect ((Screen.width / 1.785f), Screen.height / 2.12f, Screen.width/10.5f, Screen.height / 6.5f), "", skin.customStyles [15])) {
	Application.LoadLevel (0);
	dead=false;
	Time.timeScale = 1.0f;
	AudioListener.pause = false;}
	// The post-increment makes this true only on the first GUI pass while dead.
	if (deathCounter1++ ==0) { 
	print("Once");
    pause_Ad = true;}

}
    }
}
