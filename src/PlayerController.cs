/*
 * Calls InitCharacterController on Awake, holds a PLAYER or NPC type, and gives Update an empty
 * body.
 */
using UnityEngine;

public class PlayerController : CharacterController
{
    public enum PlayerType { PLAYER, NPC }

    public PlayerType _PlayerType;

    void Awake()
    {
        InitCharacterController();
    }

    protected override void Update()
    {
    }
}
