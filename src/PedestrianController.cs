/*
 * Animates a pedestrian from traffic AI output. Start hooks two callbacks into the TSTrafficAI on
 * the same object, OnAIUpdate stores speed and steering, and Update passes them to Locomotion each
 * frame.
 */
using UnityEngine;

public class PedestrianController : MonoBehaviour
{
    protected Animator animator;
    float speed = 0f;
    public float direction = 0f;
    Locomotion locomotion;

    Rigidbody body;

    void Start()
    {
        body = GetComponent<Rigidbody>();
        animator = GetComponent<Animator>();
        locomotion = new Locomotion(animator);

        TSTrafficAI AI = GetComponent<TSTrafficAI>();
        AI.OnUpdateAI = OnAIUpdate;
        AI.UpdateCarSpeed = UpdateSpeed;
    }


    void UpdateSpeed(out float carSpeed)
    {
        // Velocity projected on facing, so walking backwards reports a negative speed.
        carSpeed = Vector3.Dot(body.velocity, transform.forward);
    }



    void OnAIUpdate(float steering, float brake, float throttle, bool isUpSideDown)
    {
        // Throttle 0.8 and brake 0.3 give 0.5; more brake than throttle clamps to 0.
        speed = Mathf.Clamp01(throttle - brake);
        direction = steering;

    }





    void Update()
    {
        if (animator)
        {
            if (body.constraints != RigidbodyConstraints.FreezeRotation)
            {
                body.constraints = RigidbodyConstraints.FreezeRotation;
            }

            // Steering is scaled by 45, so a full steer of 1 becomes 45.
            locomotion.Do(speed, 45f * direction);
        }
    }



}
