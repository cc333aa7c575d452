/*
 * Runs a card-matching round. Awake builds the cards and, for 16 cards, lays out a 4x4 board with
 * a time limit by difficulty. Start gives each pair a random face and shuffles positions, and
 * Btn_Start previews every face before unlocking input and starting CardTime's countdown. Select
 * fills SpriteNum_A, then SpriteNum_B, and starts Match, which scores or closes the pair; after
 * eight matches CardClear pays out. The Click flag is the shared input lock, and CardTime calls
 * CardFail when time runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardManager : MonoSingleton<CardManager>
{
    public CardTime CardTimer;
    public GameObject StartBtn;

    public int CardCount = 16;      //카드 갯수

    //카드생성및 배치
    public Card[] CardObject;

    public Card SpriteNum_A;  //매칭했을때를 담음
    public Card SpriteNum_B;

    /// <summary>
    /// True blocks Select; it is set by OnEnable, by the second pick and by Btn_Start, and it is
    /// cleared after each Match and after the preview.
    /// </summary>
    bool Click;  //카드선택을 막음

    public GameObject pf_Coin;    //코인생성
    ObjectRecycler rc_Coin;

    public Option m_Option;

    public AudioClip[] SuccessClip;
    public AudioClip MissClip;
    public AudioClip ClearClip;

    //다시시작하기 버튼
    public tk2dSprite StartBtnSprite;

    public bool GameOver = false;

    public tk2dSpriteCollectionData CollectionData;
    string CollectionName;

    //카드들을 담을공간
    public Transform m_tCardObject;

    /// <summary>
    /// Reaching 8 starts CardClear, which is every pair on a 16-card board.
    /// </summary>
    int SuccessCount; //카드매칭횟수 총8번이면 게임종료

    void Awake()
    {
        CardCount = MonoSingleton<DataSave>.inst.CardCount;
        GameOver = false;
        Time.timeScale = 1f;

        //카드생성
        CardObject = new Card[CardCount];     //카드자장 

        for (int i = 0; i < CardCount; i++)
        {
            // Each card is named after its creation index, and DoSwapCard later parses these names
            // back into array slots.
            CardObject[i] = (Instantiate(Resources.Load("0",typeof(Card))) as Card);

            CardObject[i].gameObject.name = System.Convert.ToString(i);
            CardObject[i].transform.parent = m_tCardObject;
        }

        //16장이면 4x4로 배치하고 난이도별 시간지정
        if (CardCount == 16)
        {
            int CardIndex = 0;
            for (int y = 0; y < 4; y++)
            {
                for (int x = 0; x < 4; x++)
                {
                    // Columns step 5.2 from x -7.8 to 7.8 and rows step -6.95 from y 9.7 to
                    // -11.15, so index 5 (column 1, row 1) lands at (-2.6, 2.75).
                    CardObject[CardIndex].transform.localPosition = CardObject[CardIndex].transform.localPosition.sXYZ(-7.8f + 5.2f * x, 9.7f - 6.95f * y, 0f);
                    CardIndex++;
                }
            }

            // Any other CardLevel, or a board that is not 16 cards, keeps CardTimer's own Count.
            if (MonoSingleton<DataSave>.inst.CardLevel == "easy")
                CardTimer.Count = 30;
            else if (MonoSingleton<DataSave>.inst.CardLevel == "normal")
                CardTimer.Count = 20;
            else if (MonoSingleton<DataSave>.inst.CardLevel == "hard")
                CardTimer.Count = 10;
        }
    }

	// Use this for initialization
	void Start ()
    {
        List<int> TempNum = new List<int>();

        int ClearLevel = MonoSingleton<DataSave>.inst.ClearLevel;

        // The face pool is clamped to 60..340 numbers, so faces come from the first 6 to 34 sprite
        // collections.
        if (ClearLevel < 60)
            ClearLevel = 60;
        else if (ClearLevel > 340)
            ClearLevel = 340;

        for (int i = 0; i < ClearLevel; i++)
        {
            TempNum.Add(i);
        }

        //카드랜덤하게 뽑는다..    배경지정
        for (int i = 0; i < CardObject.Length / 2; i++)
        {
            // Removing each drawn number keeps every pair's face different.
            int DollCardNum = TempNum[UnityEngine.Random.Range(0, TempNum.Count)];   //카드 장수 
            TempNum.Remove(DollCardNum);

            // Example: number 57 gives collection "DDUNG06" and sprite 7, and 95 gives "DDUNG10"
            // and sprite 5, so ten faces are used per collection.
            if (DollCardNum/10 + 1 < 10)
                CollectionName = "DDUNG0" + (DollCardNum / 10 + 1);
            else
                CollectionName = "DDUNG" + (DollCardNum / 10 + 1);

            for (int j = 0; j < 2; j++)
            {
                CollectionData = (Resources.Load(CollectionName, typeof(tk2dSpriteCollectionData)) as tk2dSpriteCollectionData);
                // Slots 2i and 2i+1 get the same face; they sit side by side only until
                // CardPosChange shuffles them.
                CardObject[i * 2 + j].D_Img.SetSprite(CollectionData, DollCardNum % 10);
            }
        }

        rc_Coin = new ObjectRecycler(pf_Coin, 20, null);


        CardPosChange();
	}

    void AdmobOn()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            int NoAD = PlayerPrefs.GetInt("noad", 0);

            if (NoAD != 1)
            {
            }
        }
    }

    //활성화될때와 시작할때 실행된다
    void OnEnable()
    {
        // A LanguageData outside the four cases leaves the start button sprite unchanged.
        switch (MonoSingleton<DataSave>.inst.LanguageData)
        {
            case "cn":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-cn");
                break;
            case "kor":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-kor");
                break;
            case "jpn":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-jpn");
                break;
            case "eng":
                StartBtnSprite.spriteId = StartBtnSprite.GetSpriteIdByName("start-eng");
                break;
        }

        MissClip = (Resources.Load("miss") as AudioClip);                                //실패했을때의 클립
        ClearClip = (Resources.Load("success") as AudioClip);                             //성공했을때의 클립

        // Input stays locked until Btn_Start finishes its preview.
        Click = true;

        for (int i = 0; i < CardObject.Length; i++)
        {
            // OnEnable runs after Awake, so every card exists when Select is subscribed to its
            // click.
            CardObject[i].GetComponent<tk2dUIItem>().OnClickUIItem += Select;
        }

    }


    void OnDisable()
    {
        MissClip = null;                                //실패했을때의 클립
        ClearClip = null;                             //성공했을때의 클립
    }


    void Select(tk2dUIItem Btn)
    {
        // Taps are ignored while locked and on cards already face up, so the same card can't be
        // picked twice.
        if (Click)                //카드클릭을 막음
            return;

        if (!(Btn.GetComponent<Card>().Open))
        {
            if (SpriteNum_A == null)
            {
                SpriteNum_A = Btn.GetComponent<Card>();
                SpriteNum_A.CardOpen();
            }
            else if (SpriteNum_B == null)
            {
                SpriteNum_B = Btn.GetComponent<Card>();
                SpriteNum_B.CardOpen();
                Click = true;
            }

            // Match starts on each valid pick but does nothing until both picks are set.
            StartCoroutine("Match");
        }
        else
        {
            return;
        }

    }

    IEnumerator Match()
    {
        if (SpriteNum_A != null && SpriteNum_B != null)            //매칭시키기..
        {              

            //매칭
            //돌이 같고..
            if (SpriteNum_A.D_Img.Collection.name == SpriteNum_B.D_Img.Collection.name)
            {
                //그림이 다르면..
                if (SpriteNum_A.D_Img.spriteId != SpriteNum_B.D_Img.spriteId)
                {
                    // Each sound in this class is skipped while DataSave.b_SBGX is true.
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        this.audio.PlayOneShot(MissClip);
                    }

                    // A miss shows both faces for 0.6 s before closing them; input stays locked
                    // meanwhile, since Click is cleared only afterward.
                    yield return new WaitForSeconds(0.6f);
                    SpriteNum_A.CardClose();
                    SpriteNum_B.CardClose();
                }
                else
                {
                    if (!MonoSingleton<DataSave>.inst.b_SBGX)
                    {
                        // Random.Range with ints excludes the top value, so this picks clips 0 to
                        // 3 and needs at least four SuccessClip entries.
                        this.audio.PlayOneShot(SuccessClip[UnityEngine.Random.Range(0,4)]);
                    }

                    SuccessCount++;
                    // A match leaves both cards open and sends coins from SpriteNum_A's position.
                    StartCoroutine(Btn_GetGold(SpriteNum_A.transform.position));
                    Instantiate(Resources.Load("runwayParticle"), SpriteNum_A.transform.position.pZ(-1f), Quaternion.identity);
                    Instantiate(Resources.Load("runwayParticle"), SpriteNum_B.transform.position.pZ(-1f), Quaternion.identity);                
                    
                }
            }
            //돌이 다르면..
            else
            {
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    this.audio.PlayOneShot(MissClip);
                }

                yield return new WaitForSeconds(0.6f);
                SpriteNum_A.CardClose();
                SpriteNum_B.CardClose();
            }

            // Both picks and the lock are cleared whichever way the pair ended, which readies the
            // next pick.
            SpriteNum_A = null;
            SpriteNum_B = null;
            Click = false;

            if (SuccessCount == 8)
            {
                StartCoroutine("CardClear");
            }
        }    
    }

    //위치바꾸기
    void CardPosChange()
    {
        List<Card> CardPos = new List<Card>();

        for (int i = 0; i < CardObject.Length; i++)
        {
            CardPos.Add(CardObject[i]);
        }

        // Each pass removes two cards and swaps their positions, so the board needs an even card
        // count.
        while (CardPos.Count > 0)
        {
            Card SwapCard1 = CardPos[UnityEngine.Random.Range(0, CardPos.Count)];
            CardPos.Remove(SwapCard1);

            Card SwapCard2 = CardPos[UnityEngine.Random.Range(0, CardPos.Count)];
            CardPos.Remove(SwapCard2);

            DoSwapCard(SwapCard1,SwapCard2);
        }
    }

    //실제로 바꿔준다
    void DoSwapCard(Card a, Card b)
    {
        Vector3 AVector = a.transform.position;
        Vector3 BVector = b.transform.position;

        a.transform.position = BVector;
        b.transform.position = AVector;

        // Card names hold their original slots and each card is swapped once, so CardObject stays
        // ordered by screen slot and CardOpen and CardClose flip cards in grid order.
        CardObject[int.Parse(a.name)] = b;
        CardObject[int.Parse(b.name)] = a;
    }

    IEnumerator Btn_Start()
    {
        // Preview: cards open 0.1 s apart from the start and begin closing at 5 s; input unlocks 1
        // s later, and then the countdown starts.
        Click = true;
        StartBtn.SetActive(false);

        StartCoroutine("CardOpen");

        yield return new WaitForSeconds(5f);

        StartCoroutine("CardClose");

        yield return new WaitForSeconds(1f);

        Click = false;

        CardTimer.StartCoroutine("CountDown");
    }

    //코인획득
    IEnumerator Btn_GetGold(Vector3 SuccessPos)
    {
        GameObject[] DropCoin = new GameObject[10];

        for (int i = 0; i < DropCoin.Length; i++)
        {
            // Coins come from the pool made in Start; Xpos is -5..4 and UpPos is 5..9, and the int
            // divisions in the path points drop fractions, so Xpos 3 gives x 1 at both middle
            // points.
            DropCoin[i] = rc_Coin.nextFree.gameObject;
            DropCoin[i].transform.position = SuccessPos + Vector3.back * 5f;

            int UpPos = UnityEngine.Random.Range(5, 10);
            int Xpos = UnityEngine.Random.Range(-5, 5);

            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                DropCoin[i].audio.Play();
            }

            LeanTween.move(DropCoin[i],
                new Vector3[]{SuccessPos + Vector3.back * 5f,
                              new Vector3( Xpos / 2, UpPos / 2,0), 
                              new Vector3( Xpos / 3, UpPos,0),
                              MonoSingleton<MoneyInfo>.inst.transform.position + Vector3.back * 5f},
                1f).setOrientToPath(false).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.05f);
        }

        // After the loop and a further 0.8 s, MoneyChange(50) is applied and all ten coins are
        // deactivated together.
        yield return new WaitForSeconds(0.8f);

        MonoSingleton<MoneyInfo>.inst.MoneyChange(50);

        for (int i = 0; i < DropCoin.Length; i++)
        {
            DropCoin[i].SetActive(false);
        }
    }


   
    //숫자담은카드오픈
    IEnumerator CardOpen()
    {
        //순서대로 오픈
        for (int i = 0; i < CardObject.Length; i++)
        {
            // With 16 cards, each sweep takes 1.6 s, one card per 0.1 s in array order.
            yield return new WaitForSeconds(0.1f);
            CardObject[i].CardOpen();
        }

    }

    //숫자담은카드닫음
    IEnumerator CardClose()
    {
        //순서대로 닫음
        for (int i = 0; i < CardObject.Length; i++)
        {
            yield return new WaitForSeconds(0.1f);
            CardObject[i].CardClose();
        }
        
    }

    //카드미션클리어
    IEnumerator CardClear()
    {

        string LevelText = MonoSingleton<DataSave>.inst.CardLevel;

        // Rewards scale BattingMoney by 1.5, 2 or 3, with 10, 20 or 30 animated coins; easy rounds
        // through Convert.ToInt32, so 101 gives 151.5 and pays 152.
        if (LevelText == "easy")
        {
            MonoSingleton<DataSave>.inst.CardTimer = 10800;
            int _BattingMoney = System.Convert.ToInt32(MonoSingleton<DataSave>.inst.BattingMoney * 1.5f);
            MonoSingleton<MoneyInfo>.inst.MoneyChange(_BattingMoney);

            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(10, new Vector3(0f, 0f, 0f), new Vector3(-7f, 19f, 0f)));
          
        }
        else if (LevelText == "normal")
        {
            MonoSingleton<DataSave>.inst.CardTimer = 10800;
            MonoSingleton<MoneyInfo>.inst.MoneyChange(MonoSingleton<DataSave>.inst.BattingMoney * 2);

            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(20, new Vector3(0f, 0f, 0f), new Vector3(-7f, 19f, 0f)));
        }
        else if (LevelText == "hard")
        {
            MonoSingleton<DataSave>.inst.CardTimer = 10800;
            MonoSingleton<MoneyInfo>.inst.MoneyChange(MonoSingleton<DataSave>.inst.BattingMoney * 3);

            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(30, new Vector3(0f, 0f, 0f), new Vector3(-7f, 19f, 0f)));
        }
        
        // Any other CardLevel pays nothing but still sets the event point and ends the round.
        MonoSingleton<DataSave>.inst.iGainDollEventPoint_ = 10;

        GameOver = true;

        // Stopping CountDown keeps CardTime from calling CardFail after a clear.
        CardTimer.StopCoroutine("CountDown");

        if (!MonoSingleton<DataSave>.inst.b_SBGX)
        {
            this.audio.PlayOneShot(ClearClip);    
        }   

        yield return new WaitForSeconds(1f);

        // Option.Btn_Back runs after the 1 s pause, the same way CardFail ends.
        m_Option.Btn_Back();

    }

    //카드미션실패
    public IEnumerator CardFail()
    {
        GameOver = true;
        // Blocks input after a timeout; GameOver is what marks the round as ended.
        Click = true;
        // Stopping Match by name works because Select starts it with a string.
        StopCoroutine("Match");

        yield return new WaitForSeconds(1);

        m_Option.Btn_Back();
    }
}
