/*
 * Plays named Animator states; PlayMuzzle restarts its state from time 0, and the parameterless
 * constructor leaves enemy_animator null until it is assigned.
 */
using UnityEngine;

public class enemy_animation
{
    public Animator enemy_animator;

    public enemy_animation(Animator anim)
    {
        enemy_animator = anim;
    }

    public enemy_animation()
    {
    }
    public void PlayRecoil()
    {
        enemy_animator.Play("recoil");
    }

    public void PlayIdle()
    {
        enemy_animator.Play("idle");
    }
    public void PlayMuzzle()
    {
        enemy_animator.Play("heavy_muzzl", -1, 0);
    }
}
