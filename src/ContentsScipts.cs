/*
 * Shows one shop entry for an item identified by its sprite collection name: the price digits, the
 * sell state and an optional star board. OnEnable runs before Start, so it sets BuyCoin, SellCoin
 * and SellTime from the item's tier before Start draws the price. The stage state, read from
 * DataSave under the object's name, picks the buy, cleared or sell layout. BuyEvent copies the
 * entry's values into DataSave and opens the purchase board through StoreManager.
 */
using UnityEngine;

public class ContentsScipts : MonoBehaviour
{	
    public GameObject Money;
    public tk2dSprite[] Coins;
    public GameObject Check;
    public tk2dSprite DDungImg;
    public tk2dSprite MisingImg;

    public int BuyCoin;
    public GameObject BuyBtn;
    public int SellCoin;
    int DataNum;

    public GameObject NoSell;
    public GameObject Sell;

    public int SellTime = 60;

    public GameObject GrayCoin;

    string Ncolor;

    GameObject starBoard;

    /// <summary>
    /// Writes the entry's prices, time and level into DataSave; BuyEvent calls it right after
    /// recomputing DataNum and before opening the board.
    /// </summary>
    void infoSell()
    {
        MonoSingleton<DataSave>.inst.BuyCloth = BuyCoin;

        MonoSingleton<LevelManager>.inst.SetLevel(DataNum, DDungImg.spriteId);
        MonoSingleton<DataSave>.inst.SelectMoney = SellCoin;

        MonoSingleton<DataSave>.inst.SelectTime = SellTime;
    }

    void Start()
    {
        // GrayCoin's state in the scene picks the digit sprite suffix, "g" or "y"; GrayCoin is
        // then hidden.
        if (GrayCoin.activeSelf)
        {
            Ncolor = "g";
            GrayCoin.SetActive(false);
        }
            
        else Ncolor = "y";

        // Coins[0] is the ones digit, and unused higher places are hidden. E.g. BuyCoin 3000 takes
        // the second branch: sprites "3y","0y","0y","0y" with Coins[4] hidden. Values of 100000 or
        // more match no branch and leave the sprites as they were.
        if (BuyCoin < 1000)
        {
            for (int i = 3; i < Coins.Length; i++)
                Coins[i].gameObject.SetActive(false);

            Coins[2].spriteId = Coins[2].GetSpriteIdByName(BuyCoin / 100 + Ncolor);
            Coins[1].spriteId = Coins[1].GetSpriteIdByName(BuyCoin / 10 % 10 + Ncolor);
            Coins[0].spriteId = Coins[0].GetSpriteIdByName(BuyCoin % 10 + Ncolor);
        }
        else if (BuyCoin < 10000)
        {
            for (int i = 4; i < Coins.Length; i++)
                Coins[i].gameObject.SetActive(false);

            Coins[3].spriteId = Coins[3].GetSpriteIdByName(BuyCoin / 1000 + Ncolor);
            Coins[2].spriteId = Coins[2].GetSpriteIdByName(BuyCoin / 100 % 10 + Ncolor);
            Coins[1].spriteId = Coins[1].GetSpriteIdByName(BuyCoin / 10 % 10 + Ncolor);
            Coins[0].spriteId = Coins[0].GetSpriteIdByName(BuyCoin % 10 + Ncolor);
        }
        else if (BuyCoin < 100000)
        {
            Coins[4].spriteId = Coins[4].GetSpriteIdByName(BuyCoin / 10000 + Ncolor);
            Coins[3].spriteId = Coins[3].GetSpriteIdByName(BuyCoin / 1000 % 10 + Ncolor);
            Coins[2].spriteId = Coins[2].GetSpriteIdByName(BuyCoin / 100 % 10 + Ncolor);
            Coins[1].spriteId = Coins[1].GetSpriteIdByName(BuyCoin / 10 % 10 + Ncolor);
            Coins[0].spriteId = Coins[0].GetSpriteIdByName(BuyCoin % 10 + Ncolor);
        }

        // State 0 shows the price unchecked, 1 marks the entry cleared and hides the buy button,
        // and any other value swaps NoSell for Sell.
        if (MonoSingleton<DataSave>.inst.GetStageState(name) == 0)
        {
            Money.SetActive(true);
            Check.SetActive(false);

            MisingImg.spriteId = MisingImg.GetSpriteIdByName("004sean-mission-un");
        }
        else if (MonoSingleton<DataSave>.inst.GetStageState(name) == 1)
        {
            Money.SetActive(true);
            Check.SetActive(true);

            MisingImg.spriteId = MisingImg.GetSpriteIdByName("004sean-mission-succ");

            BuyBtn.SetActive(false);
        }
        else
        {
            NoSell.SetActive(false);
            Sell.SetActive(true);
        }
    }

    public void BuyEvent()
    {
        // DataNum is the index whose two-digit name matches the collection, e.g. "DDUNG01" for 0
        // and "DDUNG10" for 9; with no match it keeps its previous value.
        for (int i = 0; i < MonoSingleton<MissionBoardManager>.inst.StageAlbum.Length; i++)
        {
            if (i < 9)
            {
                if (DDungImg.Collection.name == "DDUNG0" + (i + 1))
                {
                    DataNum = i;
                }
            }
            else
            {
                if (DDungImg.Collection.name == "DDUNG" + (i + 1))
                {
                    DataNum = i;
                }
            }
        }
        if (MonoSingleton<DataSave>.inst.b_SBGX == false) MonoSingleton<StoreManager>.inst.BtnaudioPlay();

        infoSell();
        MonoSingleton<StoreManager>.inst.Btn_MissionBuyBoardOn(DataNum, DDungImg.spriteId,this);
    }

    void OnEnable()
    {
        for (int i = 0; i < MonoSingleton<MissionBoardManager>.inst.StageAlbum.Length; i++)
        {
            if (i < 9)
            {
                if (DDungImg.Collection.name == "DDUNG0" + (i + 1))
                {
                    DataNum = i;
                }
            }
            else
            {
                if (DDungImg.Collection.name == "DDUNG" + (i + 1))
                {
                    DataNum = i;
                }
            }
        }

        // e.g. DataNum 2 with spriteId 3 gives ID 24.
        int ID = DataNum * 10 + (DDungImg.spriteId + 1);

        // Seven items per tier: DataNum 0–6 is tier 0, 7–13 tier 1, up to 28–34 tier 4; 35 and
        // above fall back to tier 0 prices.
        switch (DataNum / 7)
        {
            case 0:
                BuyCoin = 1000;
                SellCoin = 2000;
                SellTime = 120;
                break;
            case 1:
                BuyCoin = 3000;
                SellCoin = 6000;
                SellTime = 180;
                break;
            case 2:
                BuyCoin = 5000;
                SellCoin = 10000;
                SellTime = 300;
                break;
            case 3:
                BuyCoin = 10000;
                SellCoin = 20000;
                SellTime = 480;
                break;
            case 4:
                BuyCoin = 20000;
                SellCoin = 40000;
                SellTime = 600;
                break;
            default:
                BuyCoin = 1000;
                SellCoin = 2000;
                SellTime = 120;
                break;
        }

        // In state 2 SellCoin is set equal to BuyCoin.
        if (MonoSingleton<DataSave>.inst.GetStageState(name) == 2)
        {
            SellCoin = BuyCoin;
        }

        Money.transform.localScale = Vector3.one.sXY(0.8f, 0.8f);
        Money.transform.localPosition = Vector3.zero.sXY(1f, -0.5f);

        // Lv is raised and kept at full size for state 2, and lowered and shrunk otherwise.
        Transform Lv = transform.FindChild("Lv").transform;

        if (MonoSingleton<DataSave>.inst.GetStageState(name) == 2)
        {
            Lv.localPosition = Lv.localPosition.sY(0.5f);
            Lv.localScale = Vector3.one;
        }
        else
        {
            Lv.localPosition = Lv.localPosition.sY(-0.75f);
            Lv.localScale = Vector3.one.sXY(0.8f, 0.8f);
        }

        DDungImg.transform.localPosition = DDungImg.transform.localPosition.sY(1.5f);
        DDungImg.transform.localScale = Vector3.one * 0.9f;

        // The star board appears only when the star info count reaches this item's ID. It is kept
        // in starBoard so OnDisable can destroy it, and each enable makes a fresh one.
        if (MonoSingleton<DataSave>.inst.GetStarInfoCount() >= ID)
        {
            GameObject go = starBoard = Instantiate(Resources.Load("StarBoard")) as GameObject;
            go.transform.parent = transform;
            go.transform.localPosition = Vector3.zero.sYZ(-1.4f, -2f);
            go.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            
            go.GetComponent<StarManager>().StarOn(ID);
        }
    }

    void OnDisable()
    {
        if (starBoard != null)
        {
            Destroy(starBoard);
            starBoard = null;
        }
    }

    public void Clear()
    {
        // Sets this entry's stage state to 1, keyed by the object's name.
        MonoSingleton<DataSave>.inst.SetStageState(name, 1);
    }
    
    public void BuyContents()
    {
        BuyBtn.SetActive(false);
    }
}
