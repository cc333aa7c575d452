/*
 * Menu for choosing the card-game difficulty and bet. Awake finds the child objects by path and
 * shows the starting bet. Each enable attaches click handlers. A difficulty button works only when
 * the player has at least the bet and no start is under way; it stores the level and bet in
 * DataSave, animates coins, deducts the bet and loads "CardScene". Exit hides the menu and the
 * store's back board. The left and right arrows move the bet in steps of 1000 between 1000 and
 * 10000.
 */
using UnityEngine;

public class CardLevelManager : MonoBehaviour {
    public GameObject EasyBtn;
    public GameObject NormalBtn;
    public GameObject HardBtn;
    public GameObject Exit;
    public GameObject LeftBtn;
    public GameObject RightBtn;
    public GameObject BattingMoneyText;
    public GameObject BattingMoneyShadowText;
    public int BattingMoney = 1000;
    bool b_Start = false;

    void Awake()
    {
        EasyBtn = transform.FindChild("EASYmini").gameObject;
        NormalBtn = transform.FindChild("NORMALmini").gameObject;
        HardBtn = transform.FindChild("HARDmini").gameObject;
        Exit = transform.FindChild("EXIT").gameObject;

        LeftBtn = transform.FindChild("Batting/Left").gameObject;
        RightBtn = transform.FindChild("Batting/Right").gameObject;
        BattingMoneyText = transform.FindChild("Batting/TextMesh").gameObject;
        BattingMoneyShadowText = transform.FindChild("Batting/TextMesh/TextMesh").gameObject;

        BattingMoneyText.GetComponent<tk2dTextMesh>().text = BattingMoney.ToString();
        BattingMoneyShadowText.GetComponent<tk2dTextMesh>().text = BattingMoney.ToString();
    }


    void OnEnable()
    {
        // b_Start is cleared on each enable and set by the first accepted difficulty click, so
        // further clicks cannot deduct the bet again while the scene loads.
        b_Start = false;
        EasyBtn.GetComponent<tk2dUIItem>().OnClick += delegate()
        {
            StoreManager.inst.BtnaudioPlay();
            if (DataSave.inst.MoneyNum() >= BattingMoney && !b_Start)
            {
                DataSave.inst.CardLevel = "easy";
                DataSave.inst.BattingMoney = BattingMoney;
                b_Start = true;
                // Coins fly from the coin counter to the clicked button while MoneyChange deducts
                // the bet.
                StartCoroutine(MoneyInfo.inst.CoinMoving(10, MoneyInfo.inst.CoinObject.transform.position.pZ(-2), EasyBtn.transform.position.pZ(-2)));
                MoneyInfo.inst.MoneyChange(-BattingMoney);
                StoreManager.inst.StartCoroutine("StartLoading", "CardScene");
            }
        };
        NormalBtn.GetComponent<tk2dUIItem>().OnClick += delegate()
        {
            StoreManager.inst.BtnaudioPlay();
            if (DataSave.inst.MoneyNum() >= BattingMoney && !b_Start)
            {
                DataSave.inst.CardLevel = "normal";
                DataSave.inst.BattingMoney = BattingMoney;
                b_Start = true;
                StartCoroutine(MoneyInfo.inst.CoinMoving(10, MoneyInfo.inst.CoinObject.transform.position.pZ(-2), NormalBtn.transform.position.pZ(-2)));
                MoneyInfo.inst.MoneyChange(-BattingMoney);
                StoreManager.inst.StartCoroutine("StartLoading", "CardScene");
            }
        };
        HardBtn.GetComponent<tk2dUIItem>().OnClick += delegate()
        {
            StoreManager.inst.BtnaudioPlay();
            if (DataSave.inst.MoneyNum() >= BattingMoney && !b_Start)
            {
                DataSave.inst.CardLevel = "hard";
                DataSave.inst.BattingMoney = BattingMoney;
                b_Start = true;
                StartCoroutine(MoneyInfo.inst.CoinMoving(10, MoneyInfo.inst.CoinObject.transform.position.pZ(-2), HardBtn.transform.position.pZ(-2)));
                MoneyInfo.inst.MoneyChange(-BattingMoney);
                StoreManager.inst.StartCoroutine("StartLoading", "CardScene");
            }
        };
        Exit.GetComponent<tk2dUIItem>().OnClick += delegate()
        {
            StoreManager.inst.BtnaudioPlay();
            StoreManager.inst.BackBoard.SetActive(false);
            gameObject.SetActive(false);
        };

        // These two handlers are named methods so OnDisable can remove exactly them when the menu
        // closes.
        LeftBtn.GetComponent<tk2dUIItem>().OnClick += MoneyDown;
        RightBtn.GetComponent<tk2dUIItem>().OnClick += MoneyUp;

    }
    void OnDisable()
    {
        LeftBtn.GetComponent<tk2dUIItem>().OnClick -= MoneyDown;
        RightBtn.GetComponent<tk2dUIItem>().OnClick -= MoneyUp;
    }
    void MoneyUp()
    {
        StoreManager.inst.BtnaudioPlay();
        // The bet rises only while it is below 10000 and the player has strictly more than the new
        // bet. Example: with 2500 money, 1000 becomes 2000; with exactly 2000 money, 2000 > 2000
        // fails and the bet stays at 1000.
        if (BattingMoney < 10000 && DataSave.inst.MoneyNum() > BattingMoney + 1000)
        {
            BattingMoney += 1000;
        }
        // The text and its shadow are refreshed even when the bet did not change.
        BattingMoneyText.GetComponent<tk2dTextMesh>().SetText(System.Convert.ToString(BattingMoney));
        BattingMoneyShadowText.GetComponent<tk2dTextMesh>().SetText(System.Convert.ToString(BattingMoney));
    }
    void MoneyDown()
    {
        StoreManager.inst.BtnaudioPlay();
        // The floor is 1000; the else branch also lifts any smaller value up to 1000.
        if (BattingMoney > 1000)
        {
            BattingMoney -= 1000;
        }
        else
        {
            BattingMoney = 1000;
        }
        BattingMoneyText.GetComponent<tk2dTextMesh>().SetText(System.Convert.ToString(BattingMoney));
        BattingMoneyShadowText.GetComponent<tk2dTextMesh>().SetText(System.Convert.ToString(BattingMoney));
    }


}
