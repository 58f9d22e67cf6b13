/*
 * Moves a hero that waits until NewBehaviourScript.win is raised, runs right to rightpoint,
 * attacks Enemy1 once, turns and runs back to leftpoint to wait again. Turning depends on animover
 * reporting the attack animation's end. Health feeds HealthBar, and reaching zero loads the
 * previous build-index scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour

{
    public Rigidbody2D rb;
    public float speed;
    public float jumpforce;
    public Animator anim;
    public int damage;
    public int health;
    public Transform leftpoint;
    public Transform rightpoint;
    public GameObject Enemy1;
    /// <summary>
    /// running gates Movement; anim_start marks that this trip's attack has fired, anim_end that
    /// its animation finished.
    /// </summary>
    bool running = false;
    bool anim_start = false;
    bool anim_end = false;
    public AudioSource Hit;
    public static bool pos;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        transform.DetachChildren();
        HealthBar.HealthMax = health;
        HealthBar.HealthCurrent = health;
        pos = true;
    }
    void Update()
    {
        
        if (NewBehaviourScript.win)
        {
            // Clearing win here means a win raised mid-trip is absorbed into the current trip, not
            // queued.
            running = true;
            NewBehaviourScript.win = false;
        }
        if(running)
        {
            
                Movement();
            
        }
        
    }
    bool Faceright=true;
    void Movement()
    {
        if (Faceright)
        {
            rb.velocity = new Vector2(speed, rb.velocity.y);
            anim.SetBool("Run", true);
            
            if (transform.position.x > rightpoint.position.x)
            {
                rb.velocity = new Vector2(0, rb.velocity.y);
                // The first frame past rightpoint fires attack, sound and damage once; later
                // frames wait for anim_end before turning.
                if (!anim_start)
                {
                    anim_start = true;
                    anim.SetBool("Attack", true);
                    Hit.Play();
                    Enemy1.GetComponent<Enemy>().TakeDamage(damage);
                }
                else if (anim_end && anim_start)
                {

                    transform.localScale = new Vector3(-1, 1, 1);
                    Faceright = false;
                    anim.SetBool("Attack", false);
                    anim_end = false;
                }
                
            }
        }
        else
        {
            rb.velocity = new Vector2(-speed, rb.velocity.y);
            if (transform.position.x < leftpoint.position.x)
            {
                rb.velocity = new Vector2(0, rb.velocity.y);
                transform.localScale = new Vector3(1, 1, 1);
                Faceright = true;
                anim.SetBool("Run", false);
                anim_start = false;
                // Clearing running stops movement until the next win; the hero waits at the left
                // point.
                running = false;
                pos = true;
            }
        }
    }
    public void animover()
    {
        anim_end = true;
    }
    public void DamagePlayer(int damage)
    {
        health -= damage;
        anim.SetBool("PlayerHit", true);
        
        // HealthBar gets health before the clamp, so it can see a negative value: health 5 hit by
        // 8 passes -3, then health becomes 0.
        HealthBar.HealthCurrent = health;
        if (health < 0)
        {
            health = 0;
        }
        if (health <= 0)
        {
            
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        }
        
    }
    /// <summary>
    /// Clears the PlayerHit flag that DamagePlayer sets.
    /// </summary>
    public void Hittstop()
    {
        anim.SetBool("PlayerHit", false);
    }
}
