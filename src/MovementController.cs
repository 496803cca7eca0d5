/*
 * Keeps the CharacterController passed to SetCharacterController in a private field.
 */
using UnityEngine;

public class MovementController : MonoBehaviour
{
    private CharacterController mCharacterController;

    public void SetCharacterController(CharacterController characterController)
    {
        mCharacterController = characterController;
    }
}
