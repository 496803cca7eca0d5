/*
 * Toggles an Animator bool each time EventsManager raises OnTempoBeat, so the character's
 * animation switches in step with the beat. The serialized speed is pushed to the Animator every
 * frame.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class CharacterAnimationController : MonoBehaviour
{
    private Animator mAnimator;

	void Awake()
	{
		mAnimator = GetComponent<Animator>();
        EventsManager.OnTempoBeat += PlayAnimation;
	}
	void OnDestroy()
	{
		// Unsubscribing stops the static event from calling into this component after it is
		// destroyed.
		EventsManager.OnTempoBeat -= PlayAnimation;
	}
    private bool animState = false;
    public void PlayAnimation()
    {
        animState = !(animState);
        mAnimator.SetBool(StateChangeVariable, animState);
    }
    [Range(0.1f, 5.0f)]
    [SerializeField]
    private float AnimationSpeed = 1.0f;
    private string StateChangeVariable = "StateChange";
    public void SetAnimationSpeed(float speed)
    {
        AnimationSpeed = speed;
        mAnimator.speed = AnimationSpeed;
    }

    void LateUpdate()
    {
        // Reapplying each frame carries any change to AnimationSpeed over to the Animator.
        SetAnimationSpeed(AnimationSpeed);
    }
}
