/*
 * Locks a stage until it is bought with gold pins, saving the unlock under this object's name so
 * it stays gone on later loads.
 */
using UnityEngine;

public class StageRubyLock : MonoBehaviour {

    public int UnLockPrice;
    bool LockBtn;
    void Start()
    {
        // Any nonzero saved flag means it was bought earlier.
        if(PlayerPrefs.GetInt(transform.name, 0) != 0)
            Destroy(gameObject);
    }

    void BtnLock()
    {
        if (!DataSave.inst.b_SBGX)
            audio.Play();
        // LockBtn blocks a second purchase during the half-second delay before the object is
        // destroyed.
        if (LockBtn)
            return;
        if(DataSave.inst.GoldPinNumber >= UnLockPrice)
        {
            LockBtn = true;
            PlayerPrefs.SetInt(transform.name, 1);
            // A price of zero unlocks for free, with no deduction or coin animation.
            if (UnLockPrice != 0)
            {
                GoldPinInfo.inst.FastGoldPinChange(-UnLockPrice);
                // The animation scales with the price, e.g. a price of 40 moves 10 + 40/2 = 30
                // pins.
                GoldPinInfo.inst.GoldPinMove(10 + UnLockPrice / 2, GoldPinInfo.inst.GoldPinObject.transform.position, new Vector3(0, -7, GoldPinInfo.inst.GoldPinObject.transform.position.z));
            }
            Instantiate(Resources.Load("paper"), transform.position.sXYZ(-5, 5, -25), Quaternion.identity);
            Instantiate(Resources.Load("paper"), transform.position.sXYZ(5, 0, -25), Quaternion.identity);
            Instantiate(Resources.Load("paper"), transform.position.sXYZ(0, -5, -25), Quaternion.identity);
            Destroy(gameObject, 0.5f);
        } else {
            // Not enough gold pins opens DataSave's gold pin popup instead.
            DataSave.inst.GoldPinPopUp();
        }
    }
}
