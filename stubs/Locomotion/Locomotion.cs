// Stand-in for the locomotion helper (not its code): hands a walker's speed and direction to its
// animator.
using UnityEngine;

public class Locomotion
{
    readonly Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}
