/*
 * Drives an enemy toward the object tagged Player. Start points both player and attackpoint at
 * that same transform. Each frame, Update measures the distance to attackpoint. Between 1 and 2000
 * units it moves and turns the enemy toward that point. Under 3 units it stops the run clip and
 * turns the enemy to face the player.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public Transform enemyBulletPosition;
    public Transform target;
    private Vector3 destination;
    [HideInInspector]
    public Vector3 firstPoint;
    private Vector3 EnemyPostion;
    public Transform player;
    public Transform attackpoint;
    public Animation animation;
    public float walkSpeed = 10;
    private float walkRotation = 150;
    public Transform laserPostion;
    public GameObject BloodHitedParticals;
    [HideInInspector]
    public float radius = 20;

    public AnimationClip walkAnimation;
    public AnimationClip runAnimation;
    public AnimationClip buttKickAnimation;

    public AnimationClip layingAnimation;
    public AnimationClip deathEnimation;
    public AnimationClip hitedAnimation;
    public AnimationClip recoverFromHitedAnimation;
    public AnimationClip walkFireAnimation;
    public AnimationClip walkReloadAnimation;
    public AnimationClip runFireAnimation;
    public AnimationClip layingFireAnimation;
    public AnimationClip squatRelaodAnimation;
    public float EnemyPower = 100;

    public AudioSource enemykillSound;
    public AudioSource enemyHitesByBulletSound;
    private bool isEnemyHatedOnGround;
    public GameObject parachute;

    [HideInInspector]
    public int totalPlayerScore;
    [HideInInspector]
    public float scoreCounter;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player").transform;
        attackpoint = GameObject.FindGameObjectWithTag("Player").transform;
    }
    void update()
    {

    }
    // Update is called once per frame
    void Update()
    {

        // Straight-line distance in world units, computed again every frame.
        float disfromAttackpoint = Vector3.Distance(transform.position, attackpoint.position);
        if (disfromAttackpoint < 2000 && disfromAttackpoint > 1)
        {
            // MoveTowards steps at most walkSpeed times deltaTime and never overshoots. For
            // example, 10 times 0.016 gives about 0.16 units per frame.
            transform.position = Vector3.MoveTowards(transform.position, attackpoint.position, Time.deltaTime * walkSpeed);
            // The Lerp factor is deltaTime times 150, for example 0.016 times 150 = 2.4. Lerp
            // clamps this to 1, so at such frame rates the turn is instant.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(attackpoint.position - transform.position), Time.deltaTime * walkRotation);
        }

        // This overlaps the range above. From 1 to 3 units both blocks run, so the enemy keeps
        // advancing while it faces the player.
        if (disfromAttackpoint < 3)
        {
            animation.Stop(runAnimation.name);
            // After Start, player and attackpoint are the same transform, so this faces the same
            // point as the turn above.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(player.position - transform.position), Time.deltaTime * walkRotation);
        }

    }
}
