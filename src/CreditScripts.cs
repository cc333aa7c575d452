/*
 * When the carrier check returns anything other than CHINATELECOM, hides the credit entries "12",
 * "12-1" and "12-2" and repositions the LEFT and RIGHT columns with sY(0f).
 */
using UnityEngine;
/// <summary>
/// Credits layout that depends on the carrier returned by LormeroSDKBilling.
/// </summary>
public class CreditScripts : MonoBehaviour
{
    private Transform LEFT_;
    private Transform RIGHT_;

    private void OnEnable()
    {
        // Runs on every enable. FindChild returns null for a missing child, so each named child
        // must exist or the chained calls throw.
        this.LEFT_ = base.transform.FindChild("LEFT");
        this.RIGHT_ = base.transform.FindChild("RIGHT");
        if (LormeroSDKBilling.instance.CheckMobileType() != ChinaMobileType.CHINATELECOM)
        {
            this.LEFT_.transform.FindChild("12").gameObject.SetActive(false);
            this.RIGHT_.transform.FindChild("12-1").gameObject.SetActive(false);
            this.RIGHT_.transform.FindChild("12-2").gameObject.SetActive(false);
            this.LEFT_.transform.localPosition = this.LEFT_.transform.localPosition.sY(0f);
            this.RIGHT_.transform.localPosition = this.RIGHT_.transform.localPosition.sY(0f);
        }
    }
}
