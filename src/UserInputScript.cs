using UnityEngine;
using UnityEngine.Advertisements;
using GooglePlayGames;

/// <summary>
/// Moves the player forward at a fixed speed, jumps while input is held and the cooldown has
/// passed, and handles obstacle and score triggers.
/// </summary>
public class UserInputScript : MonoBehaviour
{
	public float timeBetweenBursts = 0.5f;
	public float MovementSpeed = 1f; //This controls the speed of our Donkey Pinata, can be made faster or slower here.
	public ParticleSystem Explosions;
	public ParticleSystem endGame;
	public bool camStop; //Boolean to be accessed in cameraFollow.
	private Vector3 vectSpeed;
	private float timer;
	private Animator PinataDonkeyAnim;
	private Rigidbody PinataRigidBody;
	private GameObject GameEnder;
	private GameObject SpawnObj;
	private Spawner spawner;
	private int RetrievedSetting;
	private GameObject ParticleSystemJump;
	private GameObject FilmGrain;
	private GameObject JumpAudioObj;
	private AudioSource JumpAudioSource;
	private string[] Jumps = {"JumpTrig", "JumpTrig4", "JumpTrig2", "JumpTrig3"};

	void Awake ()
	{
		JumpAudioObj = GameObject.FindGameObjectWithTag ("JumpAudio");
		JumpAudioSource = JumpAudioObj.GetComponent<AudioSource>();
		SpawnObj = GameObject.FindGameObjectWithTag ("Spawner");
		spawner = SpawnObj.GetComponent<Spawner>();
		camStop = false;
		PinataDonkeyAnim = GetComponent<Animator>(); //This gets our animator
		Explosions = GetComponentInChildren<ParticleSystem> ();//this gets our particle system
		GameEnder = GameObject.FindGameObjectWithTag ("EndGame");//this gets our end game particle system
		endGame = GameEnder.GetComponentInChildren<ParticleSystem> ();
		PinataRigidBody = GetComponentInChildren<Rigidbody>();
		//Easy mode~~~
		if(PlayerPrefs.GetInt("Easy Mode",0) == 2)
		{
			MovementSpeed = 50f; //makes Donkey Pinata slower
			PinataDonkeyAnim.speed = 0.75f; //Change Pinata's animation speed to 0.75
			timeBetweenBursts = 0.6224f; //Slowed down the time between bursts
		}
		//Insane mode~~~
		if(PlayerPrefs.GetInt("Insane Mode",0) == 2)
		{
			MovementSpeed = 140f; //Makes Donkey Pinata faster
			PinataDonkeyAnim.speed = 1.75f; //Change Pinata's animation speed to 1.75
			timeBetweenBursts = 0.222f; //Sped up the time between bursts
		}
		// vectSpeed is fixed here, after the mode overrides; changing MovementSpeed later has no
		// effect on movement.
		vectSpeed.Set (0f, 0f, MovementSpeed); //Puts our Movement Speed on the forward axis so that it will work with our calculations.
		// Low quality hides the jump particle object. The tag lookup must happen while the object
		// is still active.
		if(PlayerPrefs.GetInt("Setting",1) == 0)//Low Quality
		{
			ParticleSystemJump = GameObject.FindGameObjectWithTag ("Explosion"); //Turns the particle system off on jumps in low quality
			ParticleSystemJump.SetActive (false);
		}
		if (timer >= timeBetweenBursts) {
			if (Input.touchCount > 0) {
				Jump ();
			}
			else if (Input.GetButton ("Explode")) {
				Jump ();
			}
		} 

	}

	void FixedUpdate()
	{
		// Distance per step is MovementSpeed * fixedDeltaTime. For example, 50 * 0.02 = 1 unit in
		// Easy with Unity's default 0.02 s step.
		PinataRigidBody.MovePosition(GetComponent<Rigidbody> ().position + vectSpeed * Time.fixedDeltaTime);
		timer += Time.fixedDeltaTime;
		// Holding input repeats jumps every timeBetweenBursts seconds. Touch is checked before the
		// Explode button.
		if (timer >= timeBetweenBursts) {
			if (Input.touchCount > 0) {
				Jump ();
			}
			else if (Input.GetButton ("Explode")) {
				Jump ();
			}
		} 
	}

	// Controls which animation gets called and when to play our Explosion sounds
	void Jump ()
	{
		// Resetting timer starts the cooldown that FixedUpdate checks.
		timer = 0;
		JumpAudioSource.Play();
		JumpAudio.JumpSFX = true;
		Explosions.Play ();
		// Integer Random.Range excludes the maximum, so every entry of Jumps is reachable.
		int randomJump = Random.Range (0, Jumps.Length);
		PinataDonkeyAnim.SetTrigger(Jumps[randomJump]);

	}
	
	//Set up "if touching a check point, check to see if it is the Score, Obstacle, or end game, then do what that tag says to do"
	void OnTriggerEnter (Collider other)
	{
		// Spawning is stopped and camStop set before the player object is destroyed, so other
		// scripts see the end state.
		if (other.gameObject.tag == "Obstacle")
		{
			spawner.isDead = true;
			camStop = true;
			endGame.Play();
			Destroy (gameObject);
		}
		if (other.gameObject.tag == "Score")
		{
			// Each Score trigger adds one point; ScoreKeeper displays the static value.
			ScoreKeeper.Score += 1;
		}
	}
}
