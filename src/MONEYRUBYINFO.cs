/*
 * Closes a popup by destroying its own GameObject when its Button child is clicked; the handler is
 * attached on enable and removed on disable.
 */
using UnityEngine;


public class MONEYRUBYINFO : MonoBehaviour
{
    tk2dUIItem MoneyRuby;
    void OnEnable()
    {
        MoneyRuby = transform.Find("Button").GetComponent<tk2dUIItem>();
        MoneyRuby.OnClick += MONEYRUBY_EXIT;
    }
    void OnDisable()
    {
        MoneyRuby.OnClick -= MONEYRUBY_EXIT;
    }
    private void MONEYRUBY_EXIT()
    {
        Destroy(gameObject);
    }
}
