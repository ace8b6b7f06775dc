/*
 * Moves a projectile right at weapon1Speed units per second and destroys it once no camera can see
 * it. When it touches an enemy-tagged trigger, it adds a point to playerController.score and
 * destroys both the target and itself. A boss hit instead lowers BossGeneratorScript.lives, and
 * the boss is removed only when that count reaches exactly zero.
 */
using UnityEngine;
[System.Serializable]
public class weapon1Controller : MonoBehaviour
{
	public int weapon1Speed;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "alien") {
			playerController.score++;
			// A new score that is a multiple of 10 adds a life: 9 to 10 gives 10 % 10 == 0, so
			// lives rises by one.
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}
				
			Destroy (other.gameObject);
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "bomb") {
			// play a bomb ripping sound
			playerController.explosionSound.Play ();
			playerController.score++;
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}
				
			Destroy (other.gameObject);
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "rocket") {
			playerController.explosionSound.Play ();
			playerController.score++;
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}
			
			Destroy (other.gameObject);
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "boss") {
			playerController.score++;
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}

			BossGeneratorScript.lives--;

			if (BossGeneratorScript.lives == 0) {
				// The projectile is used up on every boss hit, even when the boss survives it.
				Destroy (other.gameObject);
			}
			
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "alien2") {
			playerController.score++;
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}
			
			Destroy (other.gameObject);
			Destroy (gameObject);
		}

		if (other.gameObject.tag == "alien3") {
			playerController.score++;
			int num = playerController.score % 10;
			if (num == 0) {
				playerController.lives++;
			}
			
			Destroy (other.gameObject);
			Destroy (gameObject);
		}
	}
	
	public virtual void  OnBecameInvisible ()
	{
		Destroy (gameObject);
	}
	
	public virtual void  Update ()
	{
		transform.Translate (Vector3.right * weapon1Speed * Time.deltaTime);
	}
}
