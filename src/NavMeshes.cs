/*
 * Drives a navigation agent toward the `gaurd` transform, picking its speed, animation and stop
 * state each frame from its distance to a set of enemy transforms, and shows the outcome on
 * screen. Each class reads distances in Update and sets the `dead` and `deadWolf` flags; OnGUI
 * then draws a loss or victory panel for as long as a flag stays set. The panels' buttons reload
 * the current scene, load scene 0 or load the next build index. The variants differ in enemy
 * count, distance bands, panel art, and whether the enemies are tested one by one or together.
 * NavMesh5 has the movement logic but draws no panel.
 */
using UnityEngine;

/// <summary>
/// Tests three enemies one after another in the same frame, so a later enemy's branch can overwrite
/// the speed, destination and animation set by an earlier one.
/// </summary>
public class NavMesh1 : MonoBehaviour {

	public Texture level,level_c,replay,next,menu;
	public Transform enemy, enemy1,enemy2, gaurd;
	public Texture resume;
	/// <summary>
	/// Static, so a single value is shared by every NavMesh1 instance and outlives a scene reload
	/// until Start clears it.
	/// </summary>
	private static bool dead= false;

	/// <summary>
	/// Set once every enemy transform is gone; OnGUI keeps showing the victory panel while it is
	/// true.
	/// </summary>
	private  bool deadWolf= false;
	
	public GUIStyle style;
	public Texture btn7;
	public GameObject damage;
	public GUISkin skin;

	/// <summary>
	/// Counts OnGUI passes that show a panel, so the ad call runs only on the first pass, whether
	/// that pass shows loss or victory.
	/// </summary>
	int deathCounter1;

	// Use this for initialization
	void Start () {
		// Clears the static flag that a reload keeps, so the new scene does not open on the loss
		// panel.
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();
		
		AudioListener.pause  = false;
		// Undoes the freeze from stopTime, which is still in effect after a reload started from a
		// frozen panel.
		Time.timeScale = 1;
		
		
	}
	NavMeshAgent agent;

	
	 void Update () {

		// Hidden at the start of each frame and shown again only by the death and hit branches, so
		// it stays visible only while an enemy is in those bands.
		damage.SetActive(false);
		
		// A destroyed Transform compares as false under Unity's object test, so an enemy that has
		// been removed is skipped.
		if(enemy) {
		float dis = Vector3.Distance(enemy.position, transform.position);
		
		// Bands for this enemy: 1.5 plays death, 2.5 plays getHit and stops, 30 runs at 4.5, 75
		// walks at 2.0. Values such as 3.5, 60.5, 95 or 0.5 match no band, so the agent keeps what
		// it was last given.
		if(dis > 1 && dis <= 2)
		{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);

			// Play enables the death state, so this check normally passes in the same frame and
			// sets the loss flag.
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}			
		}	
		else if (dis > 2 && dis <= 3){
			agent.SetDestination(gaurd.position);
			animation.Play("getHit");
			damage.SetActive(true);
			
			agent.Stop(true);
			}
		else if (dis >=4 && dis <= 60){
		
			// Sets the speed before the destination, so the new path is followed at run speed.
			agent.speed = 4.5f;
			agent.SetDestination(gaurd.position);
			animation.Play("run");
		}
		else if(dis >=61 && dis <= 90){
				
			agent.speed = 2.0f;
			agent.SetDestination(gaurd.position);
			animation.Play("walk");
			
		}
		}
		// The death band here reaches 3, and the getHit band covers 3 to 5.
		if(enemy1){
			float dis = Vector3.Distance(enemy1.position,transform.position);
			
		if(dis > 1 && dis <=3)
		{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
			
			}	
				 
		// Part of the same else-if chain as the bands below, so once the death state is enabled
		// the getHit, run and walk branches for this enemy are skipped.
		if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}
				else if (dis > 3 && dis <= 5){
					agent.SetDestination(gaurd.position);
					animation.Play("getHit");
					damage.SetActive(true);
					
					agent.Stop(true);
				}
				else if (dis >=6 && dis <= 60){
					
					agent.speed = 4.5f;
					agent.SetDestination(gaurd.position);
					
					animation.Play("run");
				}
				else if(dis >=61 && dis <= 90){

					
					agent.speed = 2.0f;
					agent.SetDestination(gaurd.position);
					animation.Play("walk");
				}
	}
		if(enemy2){
			float dis = Vector3.Distance(enemy2.position,transform.position);
			
			if(dis > 1 && dis <=3)
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
			}	
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}
			else if (dis > 3 && dis <= 5){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if (dis >=6 && dis <=60 ){
				
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				
				animation.Play("run");
			}
			else if(dis >=61 && dis <= 90){
				
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}
		}
	
		
		// Victory is reached only when all three transforms are gone; "Take 001" is played and the
		// agent halted.
		if(!enemy && !enemy1 && !enemy2){
				
			animation.Play("Take 001");
			agent.Stop(true);
			deadWolf = true;
		}
	}
	/// <summary>
	/// Called through Invoke by name, so renaming it would break the delayed freeze.
	/// </summary>
	void stopTime(){
		
		// A time scale of zero freezes scaled time and anything driven by it.
		Time.timeScale = 0;
	}

	void OnGUI(){
		
		// OnGUI runs after Update in a frame, so the damage object is hidden again once the
		// frame's GUI is drawn.
		damage.SetActive(false);
		
		
		if(dead){
			
			// Runs on every GUI pass while the panel is up, so several invokes may be queued; the
			// first one freezes time three seconds after the panel appears.
			Invoke("stopTime",3.0f);
			
			GUI.skin = skin;
			
			// Panel rects scale with the screen: at 1280×720 the box sits at about (328, 189) and
			// measures 640×360.
			GUI.Box(new Rect(Screen.width/3.9f,Screen.height/3.8f,Screen.width/2,Screen.height/2),string.Empty,skin.customStyles[10]);
			
			
			// Left button at about (465, 340) and 122×111 on a 1280×720 screen; its art comes from
			// the skin's custom style list.
			if(GUI.Button(new Rect(Screen.width/2.75f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[14])){
				
				
				dead = false;
				
				// Reloads the current scene, and its Start resets the flags, audio pause and time
				// scale.
				Application.LoadLevel(Application.loadedLevel);
				
				
			}
			
			// Right button at about x 717 for a 1280-wide screen; it returns to build index 0.
			if(GUI.Button(new Rect(Screen.width/1.785f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[15])){
				
				
			
				
				dead = false;
				
				Application.LoadLevel(0);
				
				
			}
			// The post-increment compares the old value, so only the pass that finds zero calls
			// the ad hook.
			if(deathCounter1++==0)
			{
				pause_Ad=true;
				
				
				Debug.Log("gameOver");
				FPSInputController.showAds(2);
			}
		}
		// If `dead` is also set, both panels draw in the same pass, with the victory panel on top.
		if(deadWolf){
			
			Invoke("stopTime",3.0f);
			
			GUI.skin = skin;
			
			GUI.Box(new Rect(Screen.width/3.9f,Screen.height/3.8f,Screen.width/2,Screen.height/2),string.Empty,skin.customStyles[11]);
			
			// Pauses all audio until a button is pressed or the reloaded scene's Start unpauses
			// it.
			AudioListener.pause = true;
			
			
			if(GUI.Button(new Rect(Screen.width/2.75f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[14])){
				
				
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.785f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[19])){
				
				// Loads the scene after this one in build order.
				Application.LoadLevel(Application.loadedLevel+1);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
			if(deathCounter1++==0)
			{
				   pause_Ad=true;
				FPSInputController.showAds(3);
				Debug.Log("gameWon");

			}
		}
	}

	private bool pause_Ad=true;
	public  AdmobMIRETRA_Interstitial x;

}

/// <summary>
/// Same logic as NavMesh1 with a fourth enemy and shorter bands: running from 4 or 6 up to 40 and
/// walking from 41 to 70.
/// </summary>
public class NavMesh2 : MonoBehaviour {
	
	public Texture level,level_c,replay,next,menu;
	public Transform enemy,enemy1, enemy2,enemy3,gaurd;
	public Texture resume;
	private static bool dead= false;
	
	private  bool deadWolf= false;
	
	public GUIStyle style;
	public Texture btn7;
	public GUISkin skin;
	public GameObject damage;


	
	// Use this for initialization
	void Start () {
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();

		// Restores the time scale after a reload from a frozen panel.
		Time.timeScale = 1;
		AudioListener.pause  = false;
		
		
	}
	NavMeshAgent agent;
	
	
	
	int deathCounter1;
	
	void Update () {
		damage.SetActive(false);
		
		if(enemy)
		{
		float dis = Vector3.Distance(enemy.position, transform.position);
		
		if(dis > 1 && dis <= 2)
		{
			agent.SetDestination(gaurd.position);
			animation.Play("death");
			damage.SetActive(true);
			
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}			
		}	
		else if (dis > 2 && dis <= 3){
			agent.SetDestination(gaurd.position);
			animation.Play("getHit");
			damage.SetActive(true);
			
			agent.Stop(true);
		}
		else if (dis >=4 && dis <= 40){
			
			// For enemy, distances from 4 to 40 run at speed 4.5; for example, 25 sets run and a
			// path to `gaurd`.
			agent.speed = 4.5f;
			agent.SetDestination(gaurd.position);
			animation.Play("run");
		}
		else if(dis >=41 && dis <=70){
			
			agent.speed = 2.0f;
			agent.SetDestination(gaurd.position);
			animation.Play("walk");
			
		}
		}
		if(enemy1)
		{
			float dis = Vector3.Distance(enemy1.position,transform.position);
			if(dis > 1 && dis <=3)
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
			}	
			
			// When the death state is enabled, the getHit, run and walk branches below are skipped
			// for this enemy.
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}
			else if (dis > 3 && dis <= 5){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if (dis >=6 && dis <= 40){
				
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				
				animation.Play("run");
			}
			else if(dis >=41 && dis <= 70){
				
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}
		}
		
		if(enemy2)
		{
			float dis = Vector3.Distance(enemy2.position,transform.position);
			
			if(dis > 1 && dis <=3)
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
			}	
			
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}
			else if (dis > 3 && dis <= 5){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if (dis >=6 && dis <= 40){
				
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				
				animation.Play("run");
			}
			else if(dis >=41 && dis <= 70){
				
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}
		}
		
		if(enemy3)
		{
			float dis = Vector3.Distance(enemy3.position,transform.position);
			
			if(dis > 1 && dis <=3)
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
			}	
			
			if(animation["death"].enabled) {		
				agent.Stop(true);
				print("dead true");
				dead = true;
			}
			else if (dis > 3 && dis <= 5){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if (dis >=6 && dis <= 40){
				
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				
				animation.Play("run");
			}
			else if(dis >=41 && dis <= 70){
				
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
			}
		}
		
		// Victory needs all four transforms gone.
		if(!enemy && !enemy1 && !enemy2 && !enemy3){
			
			animation.Play("Take 001");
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
			
			Invoke("stopTime",3.0f);
			
			GUI.skin = skin;
			
			GUI.Box(new Rect(Screen.width/3.9f,Screen.height/3.8f,Screen.width/2,Screen.height/2),string.Empty,skin.customStyles[10]);
			
			
			if(GUI.Button(new Rect(Screen.width/2.75f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[14])){
				
				
				dead = false;
				
				// Resets the time scale before loading, so the click works even after stopTime has
				// frozen time.
				Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.785f,Screen.height/2.12f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[15])){
				
				
			
				
				dead = false;
				Time.timeScale = 1;
				Application.LoadLevel(0);
				
				
			}
			if(deathCounter1++==0)
			{
				pause_Ad=true;
				FPSInputController.showAds(2);
				Debug.Log("gameOver");
			}
		}
		if(deadWolf){
			
			Invoke("stopTime",3.0f);
			
			GUI.skin = skin;
			
			// The victory art uses a different custom style from NavMesh1's.
			GUI.Box(new Rect(Screen.width/3.9f,Screen.height/3.8f,Screen.width/2,Screen.height/2),string.Empty,skin.customStyles[12]);
			
			AudioListener.pause = true;
			
			
			// The victory buttons sit lower than the loss buttons: 720/2.02 is about 356 against
			// about 340.
			if(GUI.Button(new Rect(Screen.width/2.75f,Screen.height/2.02f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[14])){
				
				
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.785f,Screen.height/2.02f,Screen.width/10.5f,Screen.height/6.5f),string.Empty,skin.customStyles[15])){
				
				// Goes to scene 0 without clearing `deadWolf`; the next scene's Start of this
				// class, if present, clears it.
				Application.LoadLevel(0);
				Time.timeScale = 1;
				AudioListener.pause = false;
				
				
			}
			if(deathCounter1++==0)
			{
				pause_Ad=true;
				FPSInputController.showAds(3);
				Debug.Log("gameWon");

			}
		}
	}
	
	private bool pause_Ad=true;
	public  AdmobMIRETRA_Interstitial x;


	
}
/// <summary>
/// Tests four enemies together in one if chain, so exactly one band acts per frame, taken from the
/// first condition that any enemy meets.
/// </summary>
public class NavMesh3 : MonoBehaviour {
	
	public Texture level,level_c,replay,next,menu;
	public Transform enemy,enemy1,enemy2,enemy3, gaurd;
	public Texture resume;
	private static bool dead= false;
	
	private  bool deadWolf= false;
	
	public Texture btn7;
	public GameObject damage;
	
	public GUIStyle style;
	public GUISkin skin;
	
	// Use this for initialization
	void Start () {
		
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();
		
		
		
		
	}
	NavMeshAgent agent;
	
	
	
	
	void Update () {
		
		damage.SetActive(false);
		
		// Runs only while all four enemies exist. Once some but not all are gone, neither this
		// branch nor the victory branch runs, and the agent keeps its last orders.
		if(enemy && enemy1 && enemy2 && enemy3)
		{
			float dis = Vector3.Distance(enemy.position, transform.position);
			float dis1 = Vector3.Distance(enemy1.position, transform.position);
			float dis2 = Vector3.Distance(enemy2.position, transform.position);
			float dis3 = Vector3.Distance(enemy3.position, transform.position);
			
			
			// Enemies 2 and 3 have a death band ending at 2 rather than 3; at distances (10, 2.5,
			// 20, 30) the first band fails and the getHit band fires through enemy1.
			if((dis > 1 && dis <= 3) || (dis1 > 1 && dis1 <= 3) || (dis2 > 1 && dis2 <= 2) || (dis3 > 1 && dis3 <= 2))
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
				if(animation["death"].enabled) {		
					agent.Stop(true);
					print("dead true");
					dead = true;
				}			
			}	
			else if ((dis > 3 && dis <= 5) || (dis1 > 3 && dis1 <= 5) || (dis2 > 3 && dis2 <= 5) || (dis3 > 3 && dis3 <= 5)){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if ((dis >=6 && dis <= 40) || (dis1 > 6 && dis1 <= 40) || (dis2 > 6 && dis2 <= 40) || (dis3 > 6 && dis3 <= 40)){
				
				// Run band: for example, enemy at 50 and enemy1 at 20 matches through enemy1.
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				animation.Play("run");
			}
			else if((dis >=41 && dis <= 70) || (dis1 > 41 && dis1 <=70) || (dis2 > 41 && dis2 <= 70) || (dis3 > 41 && dis3 <= 70)){
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
				
			}
			
		}
		
		else if(!enemy && !enemy1 && !enemy2 && !enemy3){
			
			// Reached only when all four transforms are gone.
			animation.Play("Take 001");
			agent.Stop(true);
			deadWolf = true;
		}
		
	}
	void OnGUI(){
		
		damage.SetActive(false);
		
		
		// This panel schedules no time freeze and calls no ad hook, and the Textures are drawn
		// directly instead of skin styles.
		if(dead){
			GUI.skin = skin;
			
			// At 1280×720 the box is at about (284, 206) and measures about 711×400.
			GUI.Box(new Rect(Screen.width/4.5f,Screen.height/3.5f,Screen.width/1.8f,Screen.height/1.8f),level);
			
			
			// Left button at about (366, 400) and 197×131 on a 1280×720 screen.
			if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),replay)){
				
				
				dead = false;
				
				Application.LoadLevel(Application.loadedLevel);
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),menu)){
				
				
				dead = false;
				
				Application.LoadLevel(0);
				
			}
		}
		if(deadWolf){
			
			GUI.skin = skin;
			
			GUI.Box(new Rect(Screen.width/4.5f,Screen.height/3.5f,Screen.width/1.8f,Screen.height/1.8f),level_c);
			AudioListener.pause = true;
			
			
			if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),replay)){
				
				
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
			
			// Loads the next scene in build order.
			if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),next)){
				
				Application.LoadLevel(Application.loadedLevel+1);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
		}
	}
}
/// <summary>
/// Same combined-test design as NavMesh3, extended to five enemies.
/// </summary>
public class NavMesh4 : MonoBehaviour {
	
	public Texture level,level_c,replay,next,menu;
	public Transform enemy,enemy1,enemy2,enemy3,enemy4, gaurd;
	public Texture resume;
	private static bool dead= false;
	
	private  bool deadWolf= false;
	
	public GUISkin skin;
	
	public GUIStyle style;
	public Texture btn7;
	public GameObject damage;

	
	// Use this for initialization
	void Start () {
		
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();
		
		
		
		
	}
	NavMeshAgent agent;
	
	
	
	
	void Update () {
		
		damage.SetActive(false);
		
		// Every one of the five transforms must exist for the distance bands to be tested.
		if(enemy && enemy1 && enemy2 && enemy3 && enemy4)
		{
			float dis = Vector3.Distance(enemy.position, transform.position);
			float dis1 = Vector3.Distance(enemy1.position, transform.position);
			float dis2 = Vector3.Distance(enemy2.position, transform.position);
			float dis3 = Vector3.Distance(enemy3.position, transform.position);
			float dis4 = Vector3.Distance(enemy4.position, transform.position);	
			
			
			// Death bands: 1 to 3 for the first two enemies and 1 to 2 for the other three; any
			// one match takes this branch.
			if((dis > 1 && dis <= 3) || (dis1 > 1 && dis1 <= 3) || (dis2 > 1 && dis2 <= 2) || (dis3 > 1 && dis3 <= 2) || (dis4 > 1 && dis4 <= 2 ))
			{
				agent.SetDestination(gaurd.position);
				animation.Play("death");
				damage.SetActive(true);
				
				if(animation["death"].enabled) {		
					agent.Stop(true);
					print("dead true");
					dead = true;
				}			
			}	
			else if ((dis > 3 && dis <= 5) || (dis1 > 3 && dis1 <= 5) || (dis2 > 3 && dis2 <= 5) || (dis3 > 3 && dis3 <= 5) || (dis4 > 3 && dis4 <= 5)){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if ((dis > 6 && dis <= 40) || (dis1 > 6 && dis1 <= 40) || (dis2 > 6 && dis2 <= 40) || (dis3 > 6 && dis3 <= 40) || (dis4 > 6 && dis4 <= 40)){
				
				// Run band runs from above 6 to 40 for all five enemies, so exactly 6 matches
				// neither band.
				agent.speed = 4.5f;
				agent.SetDestination(gaurd.position);
				animation.Play("run");
			}
			else if((dis >41 && dis <= 70)| (dis1 > 41 && dis1 <=70) || (dis2 > 41 && dis2 <= 70) || (dis3 > 41 && dis3 <= 70) || (dis4 > 41 && dis4 <= 70)){
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
				
			}
			
		}
		
		else if(!enemy && !enemy1 && !enemy2 && !enemy3 && !enemy4){
			
			animation.Play("Take 001");
			agent.Stop(true);
			deadWolf = true;
		}
		
	}
	void OnGUI(){
		
		damage.SetActive(false);
		
		
		if(dead){
			
			GUI.skin = skin;
			
			GUI.Box(new Rect(Screen.width/4.5f,Screen.height/3.5f,Screen.width/1.8f,Screen.height/1.8f),level);
			
			
			if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),replay)){
				
				
				dead = false;
				
				Application.LoadLevel(Application.loadedLevel);
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),menu)){
				
				
				dead = false;
				
				Application.LoadLevel(0);
				
			}
		}
		// The victory panel pauses audio; its buttons unpause it before loading.
		if(deadWolf){
			
			GUI.skin = skin;
			
			GUI.Box(new Rect(Screen.width/4.5f,Screen.height/3.5f,Screen.width/1.8f,Screen.height/1.8f),level_c);
			AudioListener.pause = true;
			
			
			if(GUI.Button(new Rect(Screen.width/3.5f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),replay)){
				
				
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
			
			if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.8f,Screen.width/6.5f,Screen.height/5.5f),next)){
				
				Application.LoadLevel(Application.loadedLevel+1);
				AudioListener.pause = false;
				
				deadWolf = false;
				
				
			}
		}
	}
}
/// <summary>
/// Runs the five-enemy combined bands of NavMesh4, adding a flag that lets the death reaction play
/// at most once.
/// </summary>
public class NavMesh5 : MonoBehaviour {
	
	public Transform enemy,enemy1,enemy2,enemy3,enemy4, gaurd;
	public GameObject damage;
	private  bool deadWolf= false;
	
	public GUISkin skin;
	
	public GUIStyle style;
	public Texture btn7;

	
	// Use this for initialization
	void Start () {
		
		dead = false;
		deadWolf = false;
		agent = GetComponent<NavMeshAgent>();
		
		
		
	}
	NavMeshAgent agent;
	
	/// <summary>
	/// Public, so it can be set from the inspector; once cleared it stays cleared until something
	/// outside this class sets it again.
	/// </summary>
	public bool anim = true;
	
	private static bool dead= false;
	
	void Update () {
		
		damage.SetActive(false);
		
		if(enemy && enemy1 && enemy2 && enemy3 && enemy4)
		{
			float dis = Vector3.Distance(enemy.position, transform.position);
			
			float dis1 = Vector3.Distance(enemy1.position, transform.position);
			float dis2 = Vector3.Distance(enemy2.position, transform.position);
			float dis3 = Vector3.Distance(enemy3.position, transform.position);
			float dis4 = Vector3.Distance(enemy4.position, transform.position);	
			
			
			if((dis > 1 && dis <= 3) || (dis1 > 1 && dis1 <= 3) || (dis2 > 1 && dis2 <= 2) || (dis3 > 1 && dis3 <= 2) || (dis4 > 1 && dis4 <= 2 ))
			{
				// The death reaction runs only while the flag is set, so it plays once and not on
				// every frame spent in the band.
				if(anim)
				{
					agent.SetDestination(gaurd.position);
					animation.Play("death");
					damage.SetActive(true);
					if(animation["death"].enabled) {
						agent.Stop(true);
						
						print("dead true");
						
						dead = true;
						
					
					}
				}
					// Cleared whenever the death band matches, even when the reaction was skipped;
					// later frames in the band do nothing.
					anim = false;						
			}	
			else if ((dis > 3 && dis <= 5) || (dis1 > 3 && dis1 <= 5) || (dis2 > 3 && dis2 <= 5) || (dis3 > 3 && dis3 <= 5) || (dis4 > 3 && dis4 <= 5)){
				agent.SetDestination(gaurd.position);
				animation.Play("getHit");
				damage.SetActive(true);
				
				agent.Stop(true);
			}
			else if ((dis > 6 && dis <= 40) || (dis1 > 6 && dis1 <= 40) || (dis2 > 6 && dis2 <= 40) || (dis3 > 6 && dis3 <= 40) || (dis4 > 6 && dis4 <= 40)){
				
				
					agent.speed = 4.5f;
					agent.SetDestination(gaurd.position);
					
					animation.Play("run");

			}
			else if((dis > 41 && dis <= 70) || (dis1 > 41 && dis1 <= 70) || (dis2 > 41 && dis2 <= 70) || (dis3 > 41 && dis3 <= 70) || (dis4 > 41 && dis4 <= 70)){
				
				agent.speed = 2.0f;
				agent.SetDestination(gaurd.position);
				animation.Play("walk");
				
			}
			
		}
		
		else if(!enemy && !enemy1 && !enemy2 && !enemy3 && !enemy4){
			
			// Reached only when all five transforms are gone.
			animation.Play("Take 001");
			agent.Stop(true);
			deadWolf = true;

		}
	
	}
}
