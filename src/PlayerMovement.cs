/*
 * Drives a CharacterController: while grounded it sets a velocity from input and jumps, and each
 * frame applies gravity and moves by that velocity.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 12f;
	public float jumpSpeed =8.0F;
    public float gravity  = 20.0f;
    private Vector3 moveDirection = Vector3.zero;
    private void Start()
    {
    }

    private void Update()

    {
        CharacterController characterController = GetComponent<CharacterController>();
        if (characterController.isGrounded)
        {
            // X is fixed at 1, so the body always advances along its local right; the Vertical
            // axis adds movement along its local forward.
            this.moveDirection = new Vector3(1f, 0f, Input.GetAxis("Vertical"));
            this.moveDirection = base.transform.TransformDirection(this.moveDirection);
            this.moveDirection *= this.speed;
			if (Input.GetButton ("Jump"))
			{
				moveDirection.y = jumpSpeed;
			}
            if (Input.touchCount>0)
            {
                moveDirection.y = jumpSpeed; 
            }
        }
        moveDirection.y -= gravity * Time.smoothDeltaTime;
        characterController.Move(moveDirection * Time.smoothDeltaTime);
    }

  
}
