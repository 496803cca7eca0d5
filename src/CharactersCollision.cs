/*
 * Turns the player character's 2D physics contacts into EventsManager events: a collision reports
 * both object names, and entering an exit trigger reports the player according to which exit tag
 * matched.
 */
using UnityEngine;

public class CharactersCollision : MonoBehaviour {
    public PlayerController control;
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Reads the PlayerController on this same object; only the PLAYER type raises anything.
        if (GetComponent<PlayerController>()._PlayerType == PlayerController.PlayerType.PLAYER)
        {
            EventsManager.OnPigeonNPCHit(this.gameObject.name, collision.gameObject.name);
        }
            
    }
    void OnTriggerEnter2D(Collider2D c)
    {
        // EXIT is checked before EXIT_GOROL, so one trigger entry raises at most one exit event.
        if (GetComponent<PlayerController>()._PlayerType == PlayerController.PlayerType.PLAYER && c.gameObject.tag == TagHelper.EXIT)
        {
            EventsManager.OnPigeonkExit(gameObject);
        }
        else if (GetComponent<PlayerController>()._PlayerType == PlayerController.PlayerType.PLAYER && c.gameObject.tag == TagHelper.EXIT_GOROL)
        {
            EventsManager.OnPegeonExitGorol(gameObject);
        }

    }
  
}
