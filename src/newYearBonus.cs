/*
 * Drives one spawned bonus item. On enable it flies to a random spot and listens for clicks. A
 * click credits the reward chosen by the clone's name, animates it toward its counter and destroys
 * the item. A static click counter shared by all items ends the event at 90.
 */
using UnityEngine;

public class newYearBonus : MonoBehaviour {

    tk2dUIItem Bonus;
    /// <summary>
    /// Static, so clicks from every instance add to one count.
    /// </summary>
    static int Count;
    
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}


    void BonusTouch(tk2dUIItem item)
    {
        Count++;
        if (item.name == "BRUBY(Clone)")
        {
            MonoSingleton<RubyInfo>.inst.RubyMove(1, transform.position, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            MonoSingleton<RubyInfo>.inst.FastRubyChange(1, false);
        }
        else if (item.name == "BGOLD(Clone)")
        {
            MonoSingleton<MoneyInfo>.inst.StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(1, transform.position, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            // Each gold clone adds 500 money, while rubies and gold pins add 1 each.
            MonoSingleton<MoneyInfo>.inst.MoneyChange(500);
        }
        else if (item.name == "BGOLDPIN(Clone)")
        {
            MonoSingleton<GoldPinInfo>.inst.GoldPinMove(1, transform.position, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position);
            MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(1);
        }

        // Hiding the item at once stops it from being clicked or seen again before Destroy takes
        // effect at the end of the frame.
        item.collider.enabled = false;
        item.renderer.enabled = false;
        if (Count >= 90)
        {
            MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
            MonoSingleton<newYear>.inst.gameObject.SetActive(false);
        }
        Destroy(gameObject);
    }

    void OnEnable()
    {
        Bonus = gameObject.GetComponent<tk2dUIItem>();
        Bonus.OnClickUIItem += BonusTouch;
        // Targets x in -10..10 and y in -15..15 at the current z, over one to two seconds.
        float RandX = Random.Range(-10f, 10f);
        float RandY = Random.Range(-15f, 15f);
        float RandT = Random.Range(1f, 2f);
        LTDescr test = LeanTween.move(gameObject, new Vector3(RandX, RandY, transform.position.z), RandT);
        test.setEase(LeanTweenType.easeOutSine);
    }
    void Down()
    {
        LTDescr test = LeanTween.moveY(gameObject, transform.position.y -0.5f, 0.2f);
        test.setEase(LeanTweenType.easeOutSine);
    }
    void OnDisable()
    {
        // Destroy triggers OnDisable, so the click handler is removed when the item is destroyed.
        Bonus.OnClickUIItem -= BonusTouch;
    }
}
