/*
 * Base for game characters: subclasses call InitCharacterController to fetch the required
 * MovementController and register themselves with it, and must supply their own Update.
 */
using UnityEngine;

[RequireComponent(typeof(MovementController))]
public abstract class CharacterController : MonoBehaviour	//controller of any character of the game
{
    protected MovementController mMovementController;
    protected Vector3 movementVector;

    protected void InitCharacterController()
    {
        mMovementController = GetComponent<MovementController>();
        mMovementController.SetCharacterController(this);
    }
    protected abstract void Update();
}
