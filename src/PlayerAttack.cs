/*
 * Clears the Shooting flag on state entry, letting the shot timer run again.
 */
using UnityEngine;

public class PlayerAttack : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Shooting", false);//Ates etme bool'unu resetle
    }
}
