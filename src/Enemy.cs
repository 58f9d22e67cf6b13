/*
 * Runs an enemy that waits until NewBehaviourScript.lose is set, then moves left, attacks the
 * player once at eleftpoint, turns and moves right until it passes erightpoint, where it stops. It
 * copies its health into EHealthBar's static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Enemy : MonoBehaviour {
	public int edamage;
	public Rigidbody2D erb;//อ็อปเจคใน unity ใช้จำลองแรงโน้มถ่วงและager

	public float espeed;

	public int health;
	bool eFaceright = true;
	public Animator ani;
	public GameObject Player;

	public Transform eleftpoint , erightpoint;

	bool eanim_start,eanim_end;

	bool erunning = false;

	//--------unity sound--------//
	public AudioSource Hit;

	public void Start(){//เริ่มต้นเก็บ component 
		erb = GetComponent<Rigidbody2D> ();//add RigidbodyComponent or GetComponent
		// Children no longer follow this transform, so they stay in place while the enemy moves.
		transform.DetachChildren ();
		EHealthBar.eHealthMax = health;//กำหนดให้ componebt healthbar = health
		EHealthBar.eHealthCurrent = health;
						
	}

	public void Update() {
		
		// Resetting the flag means one lose starts exactly one run.
		if(NewBehaviourScript.lose == true){
			erunning = true;
			NewBehaviourScript.lose = false;
		}

		if(erunning == true){
			Movement();
		}

		if(health <= 0){
			Destroy(gameObject);
		}

	}

	public void TakeDamage( int damage){
		health -= damage;
		ani.SetBool ("EnemyHit", true);
		EHealthBar.eHealthCurrent = health;
		// Going back two build indices, for example from scene 5 to scene 3.
		if(health <= 0)
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-2);
	}

	public void Hitstop(){
		ani.SetBool ("EnemyHit", false);
	}

	void Movement(){
		if (eFaceright){
			//ให้ erb.velocity X กำหนดให้มีความเร็วเท่ากับ espeed และ newspeed
			erb.velocity = new Vector2 ( -espeed, erb.velocity.y);
			ani.SetBool("EnemyRun", true);

			if (transform.position.x < eleftpoint.position.x){
				erb.velocity = new Vector2 (0, erb.velocity.y);//กำหนดค่าความเร็วให้ = 0

				// eanim_start makes the attack and damage happen once per run.
				if (eanim_start == false){
					eanim_start = true;
					ani.SetBool("EnemyAttack",true);
					Hit.Play();
					Player.GetComponent<PlayerController>().DamagePlayer(edamage);//ต้องทำก่อนเปลี่ยนทิศ
				}else{
					// The turn waits until eanimover has set eanim_end.
					if (eanim_end && eanim_start){
						// A negative x scale mirrors the sprite to face right.
						transform.localScale = new Vector3(-1f, 1f, 1f);
						eFaceright = false;
						ani.SetBool("EnemyAttack",false);
						eanim_end = false;
					}
				}
			}
		}
		else{

			//ให้ erb.velocity X กำหนดให้มีความเร็วเท่ากับ espeed และ newspeed
			erb.velocity = new Vector2 ( espeed, erb.velocity.y);

			if (transform.position.x > erightpoint.position.x){

				erb.velocity = new Vector2 (0, erb.velocity.y);
				transform.localScale = new Vector3(1f, 1f, 1f);
				eFaceright = true;
				ani.SetBool("EnemyRun",false);
				// Clearing these flags lets the next lose start a new run with a fresh attack.
				eanim_start = false;
				erunning = false;
			}

		}
	}

	public void eanimover(){
		eanim_end = true;
	}
}
