/*
 * Every 8 seconds, after a first 5-second wait, sets a random controller from anim, then restores
 * anim[0] 3 seconds later.
 */
using UnityEngine;

public class ChangeAnimations : MonoBehaviour {

    public RuntimeAnimatorController[] anim;
    private Animator Player;

    void Start () {

        Player = GetComponent<Animator>();

        InvokeRepeating("changeAnim", 5.0f, 8.0f);

    }

    void IdleAnim () {
        Player.runtimeAnimatorController = anim[0];
    }

    void changeAnim () {
        // Integer Random.Range excludes anim.Length, so every index can be picked.
        Player.runtimeAnimatorController = anim[Random.Range(0, anim.Length)];
        Invoke ("IdleAnim", 3.0f);
    }

}
