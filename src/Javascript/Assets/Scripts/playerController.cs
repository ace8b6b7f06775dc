/*
 * Drives the player: it pins the player 5 units left of its parent on x, lets it jump and launch
 * projectiles only while it touches a floor, and applies pickups and damage when it collides with
 * tagged objects. Score and lives are static, so the weapon scripts change them directly, and
 * OnGUI reads lives every frame to pick a life texture or to reload scene 0 once lives fall to
 * zero or below. Start must run before any hit, because it copies the inspector sounds into the
 * static ouch and explosionSound that the collision code and the weapons play.
 */
using UnityEngine;
[System.Serializable]
public class playerController : MonoBehaviour
{
	public int playerspeed;
	public bool isgrounded;
	Animator anim;
	/// <summary>
	/// Start resets this to 3; a collision with enemies, bombs, obstacles or rockets takes one
	/// away, and the weapon scripts add one at each score that is a multiple of 10.
	/// </summary>
	static public int lives;
	/// <summary>
	/// Start never resets the score.
	/// </summary>
	static public int score;
	public GUISkin textStyle = null;

	public float powerTimer;
	/// <summary>
	/// Start clears this and a powerUp collision sets it; while it is true, OnGUI shows the
	/// power-up banner.
	/// </summary>
	public bool powerTimerBool = false;

	// Lives
	public Texture life1;
	public Texture life2;
	public Texture life3;
	public Texture life4;

	public Rigidbody rock;
	public Rigidbody cone;
	public Rigidbody star;
	public float xposition;
	public float yposition;
	public Rigidbody explosion;

	// Sounds
	public AudioSource woosh = null;
	public AudioSource jump = null;
	public AudioSource explode = null;
	public AudioSource powerup = null;
	public AudioSource rocket = null;
	public AudioSource ouchSource = null;
	/// <summary>
	/// Static copies let the weapon scripts play these sounds without a reference to the player.
	/// </summary>
	static public AudioSource ouch = null;
	static public AudioSource explosionSound = null;

	public Rigidbody wep1;
	public Rigidbody wep2;
	public bool weapon1 = false;
	public bool weapon2 = false;

	public virtual void  Start ()
	{
		isgrounded = false;
		anim = GetComponent<Animator>();
		lives = 3;
		powerTimerBool = false;
		ouch = ouchSource;
		explosionSound = explode;
	}
	
	public virtual void  Update ()
	{
		float xposition = 0.0f;
		float yposition = 0.0f;
		Vector3 position = transform.position;
		// Follows the parent with a fixed offset: a parent at x = 12 puts the player at x = 7.
		position.x = transform.parent.position.x - 5;
		transform.position = position;
		
		Debug.Log (isgrounded);
		
		// All input sits behind this check, so the player can neither jump nor launch anything in
		// mid-air.
		if (isgrounded) {
			if (Input.GetKeyDown (KeyCode.UpArrow)) {
				Debug.Log ("Jump");
				// Sets the Jump parameter to 1 only on the frame the key goes down, and to 0 on
				// every other grounded frame.
				rigidbody.AddForce (new Vector3(0, 400, 0));
				anim.SetInteger ("Jump", 1);
				jump.Play ();
			} else {
				anim.SetInteger ("Jump", 0);
			}
			if (Input.GetKeyDown(KeyCode.Space)) {
				// Each projectile spawns at camera x minus 5, y = -3.7, z = 19: with the camera at
				// x = 20 it appears at (15, -3.7, 19).
				xposition = Camera.main.transform.position.x - 5;
				yposition = -3.7f;
				Instantiate (rock, new Vector3(xposition, yposition, 19), Quaternion.identity);
				woosh.Play ();
			}
			
			if (Input.GetKeyDown(KeyCode.LeftShift)) {
				xposition = Camera.main.transform.position.x - 5;
				yposition = -3.7f;
				Instantiate (cone, new Vector3(xposition, yposition, 19), Quaternion.identity);
				woosh.Play ();
			}
			
			if (Input.GetKeyDown(KeyCode.A)) {
				xposition = Camera.main.transform.position.x - 5;
				yposition = -3.7f;
				Instantiate (star, new Vector3(xposition, yposition, 19), Quaternion.identity);
				woosh.Play ();
			}
			
			
			
			if (Input.GetKeyDown (KeyCode.LeftAlt))
			{
				// Set here, but never cleared in this class.
				weapon1 = true;
				xposition = Camera.main.transform.position.x - 5;
				yposition = -3.7f;
				Instantiate (wep1, new Vector3(xposition, yposition, 19), Quaternion.identity);	
				woosh.Play ();
			}
				
			if (Input.GetKeyDown (KeyCode.RightAlt))
			{
				weapon2 = true;
				xposition = Camera.main.transform.position.x - 5;
				yposition = -3.7f;
				Instantiate (wep2, new Vector3(xposition, yposition, 19), Quaternion.identity);
				woosh.Play ();
			}
		}
	}
	
	public virtual void  OnCollisionEnter (Collision theCollision)
	{
		Debug.Log ("Collided");
		// Tags are tested one after another; an object has a single tag, so each collision takes
		// at most one branch.
		if (theCollision.gameObject.tag == "floor")
				isgrounded = true;
		if (theCollision.gameObject.tag == "powerUp") {
			powerup.Play ();
			Destroy (theCollision.gameObject);
			powerTimerBool = true;
			score = score + 5;
		}
		
		// Any of the three alien tags costs one life and no score, while bomb and obstacle hits
		// also take one point.
		if (theCollision.gameObject.tag == "alien") {
			ouch.Play ();
			lives -= 1;
			Destroy (theCollision.gameObject);
		}
		if (theCollision.gameObject.tag == "alien2") {
			ouch.Play ();
			lives -= 1;
			Destroy (theCollision.gameObject);
		}
		if (theCollision.gameObject.tag == "alien3") {
			ouch.Play ();
			lives -= 1;
			Destroy (theCollision.gameObject);
		}
		if (theCollision.gameObject.tag == "bomb") {
			ouch.Play ();
			explode.Play ();
			score--;
			lives -= 1;
			Destroy (theCollision.gameObject);
		}
		if (theCollision.gameObject.tag == "obstacle") {
			ouch.Play ();
			score--;
			lives -= 1;
			Destroy (theCollision.gameObject);
		}

		if (theCollision.gameObject.tag == "ChickPowerUp") {
			// Lives are capped at 4, the highest count that has a texture; the pickup is destroyed
			// even when no life is added.
			if (lives < 4) {
				lives++;
				powerup.Play ();
			}
			Destroy (theCollision.gameObject);
		}
		
		if (theCollision.gameObject.tag == "planetPowerUp") {
			// Adds 10 to the static Timer3.timer.
			Timer3.timer = Timer3.timer + 10;
			Destroy (theCollision.gameObject);
			powerup.Play ();
		}
		
		if (theCollision.gameObject.tag == "rocket") {
			ouch.Play ();
			explode.Play ();
			lives -= 1;
			Destroy (theCollision.gameObject);
			Instantiate (explosion, transform.position, transform.rotation);
		}
		if (theCollision.gameObject.tag == "boss") {
			// Boss contact ends the run: OnGUI reloads scene 0 on the next GUI pass, and the boss
			// itself is not destroyed.
			lives = 0;
		}
	}
	
	public virtual void  OnCollisionExit (Collision theCollision)
	{
		if (theCollision.gameObject.tag == "floor")
				isgrounded = false;
		
		
	}
	
	public virtual void  OnGUI ()
	{
		GUI.skin = textStyle;
		GUIStyle style = new GUIStyle ();
		style.fontSize = 50;
		style.normal.textColor = Color.white;
		GUIStyle style2 = new GUIStyle ();
		style2.fontSize = 70;
		style2.normal.textColor = Color.red;
		GUI.Label (new Rect (300, 5, 150, 50), "Score: " + score, style);
		// Four lives use a wider 200-pixel rect; a count above 4 draws no texture.
		if (lives == 1) {
			GUI.DrawTexture (new Rect (20, 10, 150, 40), life1);
		}  else if (lives == 2) {
			GUI.DrawTexture (new Rect (20, 10, 150, 40), life2);
		} else if (lives == 3) {
			GUI.DrawTexture (new Rect (20, 10, 150, 40), life3);
		} else if (lives == 4) {
			GUI.DrawTexture (new Rect (20, 10, 200, 40), life4);
		} else if (lives <= 0) {
			Application.LoadLevel (0);
		}
		
		if (powerTimerBool) {
			GUI.Label (new Rect (120, 80, 200, 80), "POWERUP !! SCORE + 5", style2);
		}
	}
}
