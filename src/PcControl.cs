/*
 * Plays a character's attack and damage reactions: Attack and Damage crossfade the Animator, swap
 * the idle and attack sprites, and start paired coroutines that spawn slash or blood effects under
 * the parent after a delay. Damage also lowers a 0..1 health value, which SetHealthPoint tweens
 * onto the hpBar slider.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;


public class PcControl : MonoBehaviour {
    public GameObject slashEffect = null;
    public GameObject bloodEffect = null;
	public Slider hpBar = null;
    public SpriteRenderer idleSprite = null;
    public SpriteRenderer attackSprite = null;
    public SpriteRenderer damageSprite = null;

	private SpriteRenderer sRender = null;

	private Animator animator = null;

	/// <summary>
	/// Fraction of full health, kept within 0..1 by SetHealthPoint; starts full.
	/// </summary>
	private float healthPoint = 1.0f;

	void Start() {
        animator = GetComponent<Animator>();
		sRender = GetComponent<SpriteRenderer>();
	}

    /// <summary>
    /// Started alongside DoAttack with the same delay, so the idle sprite returns as the slash
    /// appears.
    /// </summary>
    IEnumerator DoneAttack(float delayTime) {
        yield return new WaitForSeconds(delayTime);
        if (idleSprite) {
            idleSprite.enabled = true;
        }
        if (attackSprite) {
            attackSprite.enabled = false;
        }
    }
    IEnumerator DoneDamage(float delayTime) {
        yield return new WaitForSeconds(delayTime);
        if (idleSprite) {
            idleSprite.enabled = true;
        }
    }

    IEnumerator DoAttack(float delayTime) {
        if (idleSprite) {
            idleSprite.enabled = false;
        }
        if (attackSprite) {
            attackSprite.enabled = true;
        }

        yield return new WaitForSeconds(delayTime);
        GameObject effect = Instantiate(slashEffect) as GameObject;
        // The effect shares this object's parent, so the localPosition set next is relative to
        // that parent.
        effect.transform.parent = transform.parent;
		effect.transform.localPosition = new Vector3 (0.0f, 80.0f, 0.0f);
    }
    IEnumerator DoDamage(float delayTime) {
        if (idleSprite) {
            idleSprite.enabled = false;
        }

        yield return new WaitForSeconds(delayTime);
        GameObject effect = Instantiate(bloodEffect) as GameObject;
        effect.transform.parent = transform.parent;
		effect.transform.localRotation = Quaternion.Euler (-45.0f, -140.0f, 0.0f);
		// With a SpriteRenderer the blood spawns 20 units above this object, otherwise 100 units
		// above.
		if(sRender) {
			effect.transform.localPosition = transform.localPosition + new Vector3(0, 20, 0);
		} else {
			effect.transform.localPosition = transform.localPosition + new Vector3(0, 100, 0);
		}
    }

	/// <summary>
	/// Clamps first, e.g. 0.05 - 0.1 = -0.05 becomes 0, then tweens hpBar.sliderValue over 0.1 s
	/// while storing the target at once.
	/// </summary>
	void SetHealthPoint(float point) {
		if (point < 0.0f) { point = 0.0f; }
		if (point > 1.0f) { point = 1.0f; }

		TweenParms parms = new TweenParms().Prop("sliderValue", point)
			.Ease(EaseType.EaseOutQuart);
		HOTween.To(hpBar, 0.1f, parms);
		healthPoint = point;
	}
	/// <summary>
	/// Works from the stored target, not the bar's tweened value, so quick hits still stack.
	/// </summary>
	void SetHealthDamage(float damage) {
		SetHealthPoint (healthPoint - damage);
	}

    public void Attack()
    {
        if (animator) {
            animator.CrossFade("Attack", 0.2f);
        }
        StartCoroutine(DoAttack(0.5f));
        StartCoroutine(DoneAttack(0.5f));
    }
    public void Damage()
    {
        if (animator) {
            animator.CrossFade("Damage", 0.2f);
        }
        StartCoroutine(DoDamage(0.1f));
        StartCoroutine(DoneDamage(0.1f));
		// Each hit removes 0.1, so ten hits from full reach zero.
		SetHealthDamage (0.1f);
    }
}
