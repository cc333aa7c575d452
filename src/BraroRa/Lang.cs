/*
 * Serves localized UI text from a static table in which each row starts with a lookup key in
 * column 0 and holds one string per language in columns 1 to 6. Initialize stores the chosen
 * column index in shared static state and rebuilds a key-to-text dictionary from it, which Get
 * then reads. LangStr and GetFileName turn that same index into a code or file-name suffix. A
 * second, smaller table fills a queue of loading tips that GetLoadingMessage cycles through, so
 * InitializeLoadingMessage must run after Initialize and before the first tip is requested.
 * CheckCurse masks every listed substring in a text with asterisks of the same length.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BraroRa
{
	//------------------------------------------------------------------------------
	// 언어 / 국가 파일
	//------------------------------------------------------------------------------

    public class Lang
	{
		/// <summary>
		/// Holds key-to-text pairs for the current language only; it stays null until
		/// InitializeLangTable first runs, and each later run replaces it with a new dictionary
		/// rather than updating it in place.
		/// </summary>
		private static Dictionary<string, string> cLangs_;

		// 언어 Table
		private static string[,] sLangs = new string[,]
        { 
            {"LANGUAGE"         ,"English"                  ,"Korean"                       ,"Japanese"                         ,"Simplified Chinese"               ,"Tradiotional Chinese"     ,"Thai"                     },
			{"LANG"             ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"FONT_DATA"        ,"Font_engdata"             ,"Font_kordata"                 ,"Font_jpdata"                      ,"Font_Chinadata"                   ,"Font_twdata"              ,"Font_engdata"             },
            
            {"BUY_RUBY"                 ,"Would you buy ruby?"                  ,"루비를 구매하시겠어요?"                                    ,"JP"                         ,"CN"									,"TW"                       ,"คุณจะซื้อทับทิม?"},
            
            {"STORE_UPGRADE_1000"       ,"Do you want to upgrade your store?\n" +
                                         "You can get 1000 gold more on each\n" +
                                         "sale price if you upgrade your store."
                                                                         ,"상점을 업그레이드 하시겠어요?\n"                
                                                                         +"업그레이드 하시면 판매금액에서\n"        
                                                                         +"1000골드를 더 받을 수 있어요~"                   ,"ショップをアップグレードしますか?\n"     +"アップグレードしますと販売金額に\n"+"1000ゴールドを追加してもらえますよ~"                   ,"要升级商店吗？\n"     +"升级后 出售时 可多得\n"+"1000金币噢~"                   ,"TW_UPGRADE"          ,"\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
            {"STORE_UPGRADE_3000"       ,"Do you want to upgrade your store?\n" +
                                         "You can get 3000 gold more on each\n" +
                                         "sale price if you upgrade your store."  
                                                                         ,"상점을 업그레이드 하시겠어요?\n"
                                                                         +"업그레이드 하시면 판매금액에서\n"
                                                                         +"3000골드를 더 받을 수 있어요~"                   ,"ショップをアップグレードしますか?\n"    +"アップグレードしますと販売金額に\n"+"3000ゴールドを追加してもらえますよ~"                   ,"要升级商店吗？\n"     +"升级后 出售时 可多得\n"+"3000金币噢~"                   ,"TW_UPGRADE"          ,"\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
            {"STORE_UPGRADE_5000"       ,"Do you want to upgrade your store?\n" +
                                         "You can get 5000 gold more on each\n" +
                                         "sale price if you upgrade your store."  
                                                                         ,"상점을 업그레이드 하시겠어요?\n"
                                                                         +"업그레이드 하시면 판매금액에서\n"
                                                                         +"5000골드를 더 받을 수 있어요~"                   ,"ショップをアップグレードしますか?\n"     +"アップグレードしますと販売金額に\n"+"5000ゴールドを追加してもらえますよ~"                   ,"要升级商店吗？\n"     +"升级后 出售时 可多得\n"+"5000金币噢~"                   ,"TW_UPGRADE"          ,"\r\nหลังจากที่อัพเกรดร้านค้าเสร็จ\r\nเสื้อผ้าจะขายได้ในราคาสูงขึ้น\r\nเกรดของร้านเสื้อผ้ายิ่งสูง\r\nราคาขายก็จะสูงตาม"},
            
            {"STAGE_OPEN_TEXT"          ,"Ruby or key is\n"     +"necessary to\n"+"open the stage."                                    ,"스테이지를 열려면\n"      +"루비 또는 열쇠가\n"+"필요해요."                                               ,"ステージを開くのに\n"      +"ルビーや鍵が必要です。"                                               ,"下一步骤是红宝石或\n" +"开关键要求"                                               ,"TW_UPGRADE"          ,"ในการเปิดเวที\nทับทิมหรือคีย์\nเราจำเป็นต้อง"},
            
            {"MINI_GAME_MEMTITLE","You can get gold\n"     +"with your memory."                                                     ,"기억력만으로 골드를\n"    +"얻을 수 있어요"                                        ,"記憶力だけでゴールドを獲得\n" +"することができます。"                                       ,"凭记忆力就可以得到金币噢" ,"TW"                       ,"TH"              },
            
            {"MINI_GAME_RANKTITLE"          ,"You can get more gold and\n"+"rubies with ranking game."                              ,"랭킹 게임으로 많은 골드와\n"+"루비를 얻을 수 있어요"               ,"ランキングによって沢山のゴールドと\n"+"ルビーを獲得することができます。"            ,"排名赛里 可以获得\n"+"很多金币和红宝石"               ,"TW"                       ,"TH"              },
            
            {"MINI_GAME_BOXTITLE"          ,"Smash flying a wooden box.\n"+"You can get gold and rubies."                           ,"날아다니는\n"+"나무 상자를 부숴보세요.\n"+"골드와 루비를 얻을 수 있어요."               ,"飛び回っている木箱を\n"+"タッチして壊してください。\n"+"ゴールドとルビーを\n"+"獲得することができます。"            ,"敲碎飞着的箱子\n"+"可以得到金币和红宝石噢"               ,"TW"                       ,"TH"              },
            
            {"MINI_GAME_POOLTITLE"          ,"Tab swimming pool quickly.\n"+"You can get gold and rubies."                           ,"수영장을 빠르게 두드리세요.\n"+"골드와 루비를 얻을 수 있어요."               ,"プールの中をすばやく\n"+"連打してください。\n"+"ゴールドとルビーを\n"+"獲得することができます。"            ,"已最快的速度敲击游泳馆\n"+"可以得到金币和红宝石噢"               ,"TW"                       ,"TH"              },
            
            {"GAME_BODY"             ,"You can play every three hours."                     ,"3시간마다 플레이 할 수 있답니다."                  ,"3時間ごとにプレイすることができます。"                  ,"可以每3个小时玩一次"                  ,"TW"                       ,"TH"              },
            {"GAME_NOVIEW"           ,"Do not show from next time."                         ,"다음부터 보지않음"              ,"次回からスキップ"                        ,"不再提示"                              ,"TW"                       ,"TH"              },
            
            {"CHANGE_GOLDPIN"       ,"Gold sewing machine\nwill not be used anymore."+
                                     "\nHowever, we will replace\ngold sweing machine\nwith ruby."  ,                 
                                                                            "황금재봉틀이 더 이상\n\t사용되지 않아요."  +
                                                                            "\n황금재봉틀은 루비로\n바꿔드릴게요."       ,"黄金のミシンが\nこれ以上使えません。"  +"\n黄金のミシンを\nルビーに換金します。"                                 ,"不再需要\n黄金缝纫机了"+"\n黄金缝纫机给\n您换成红宝石"                                 ,"TW"                       ,"TH"              },
           {"ITEMINFO_0"      ,"Eliminate the selected woolen\nthread or reduce one level of obstacle."             ,"선택한 실타래를 없애주거나\n방해물을 한 단계 감소시켜줍니다."                  ,"選択したかせ糸を無くすか、\n障害物を一段階ずつ減少させます。"                  ,"大头针:作用）消除1个毛线团，或消除障碍物的1层防御"          ,"TW"                   ,"\r\nกรรไกรเล็ก:\r\nกำจัดไหมพรม1ก้อนหรือขจัด\r\nการป้องกันของอุปสรรคไปหนึ่งชั้น"              },
           
            {"ITEMINFO_1"      ,"Eliminate one woolen thread or obstacle."             ,"하나의 실타래 또는 방해물을 없애줍니다."                  ,"一つのかせ糸又は障害物を無くします。"                  ,"奶酪:作用）消除1个毛线团，或消除障碍物多层防御"          ,"TW"                   ,"\r\nชีส:\r\nกำจัดไหมพรม1ก้อน\r\nหรือขจัดการป้องกัน\r\nของอุปสรรคไปหลายชั้น"              },
           
            {"ITEMINFO_2"      ,"Select two woolen threads,\n"+"replacing the position of the two."             ,"실타래 2개를 선택하여\n"+"둘의 위치를 바꿔줍니다."                  ,"かせ糸２つを選択して\n"+"それぞれの位置を取り替えます。"                  ,"蜘蛛:作用）可将任意位置的两个毛线团彼此交换位置"          ,"TW"                   ,"\r\nแมงมุม:\r\nสามารถนำตำแหน่งไหมพรม\r\nสองก้อนเพื่อที่จะ\r\nแลกเปลี่ยนตำแหน่ง"           },
            
           {"ITEMINFO_3"      ,"Eliminatethe selected horizontal line."             ,"선택한 가로 줄을 없애줍니다."                  ,"選択した横のラインを無くします。"                  ,"横剪刀:作用）消除一行毛线团及障碍物的1层防御"          ,"TW"                   ,"\r\nกรรไกรแนวนอน:\r\nกำจัดไหมพรมไปทั้งแถว\r\nหรือขจัดการป้องกันของ\r\nอุปสรรคไปหนึ่งชั้น"                      },
           
            {"ITEMINFO_4"      ,"Eliminatethe selected vertical line."             ,"선택한 세로 줄을 없애줍니다."                  ,"選択した縦のラインを無くします。"                  ,"竖剪刀:作用）消除一列毛线团及障碍物的1层防御"          ,"TW"                   ,"\r\nกรรไกรแนวตั้ง:\r\nกำจัดไหมพรมไปทั้งแถว\r\nหรือขจัดการป้องกัน\r\nของอุปสรรคไปหนึ่งชั้น"                     },
           
            {"ITEMINFO_5"      ,"Eliminate the selected object and\n"+"the four adjacent up down left right side cells. "   ,"선택한 오브젝트와\n"+"사방으로 1칸씩 없애줍니다."          ,"選択したオブジェクトの周囲の\r\n"+"１マスずつ無くします。"        ,"十字弹:作用）消除任意1个毛线团及横竖相邻的4个毛线团，\r\n以及障碍物第1层防御"          ,"TW"                       ,"\r\nระเบิดครอส:\r\nกำจัดไหมพรมอันไหนก็ได้และ\r\nไหมพรมสี่ก้อนที่อยู่รอบหรือขจัดการ\r\nป้องกันของอุปสรรคไปหนึ่งชั้น"     },
           
            {"ITEMINFO_6"      ,"Eliminate the selected object\n"+"and the four diagonal cells."             ,"선택한 오브젝트와\n"+"대각선으로 1칸씩 없애줍니다."                  ,"選択したオブジェクトと斜め向\r\nかいの1マスずつ無くします。"                  ,"散发弹:作用）消除任意1个毛线团及斜对角相邻的4个毛线团，\r\n以及障碍物第1层防御"          ,"TW"                       ,"\r\nระเบิดลูกซอง:\r\nกำจัดไหมพรมอันไหนก็ได้และ\r\nไหมพรมสี่อันที่อยู่รอบ หรือขจัด\r\nการป้องกันของอุปสรรคไปหนึ่งชั้น"         },
            
            {"ITEMINFO_7"      ,"Eliminate all woolen threads of the\nsame color with selected woolen thread."             ,"선택한 실타래와 같은 색의\n실타래를 모두 제거합니다. "                  ,"選択したかせ糸と同じ色の\nかせ糸をすべて除去します。"                  ,"染色笔:作用）消除任意1种颜色的全部毛线团，\r\n或将1种颜色'毛线丝'全部变成毛线团"          ,"TW"                       ,"\r\nปากกาเปลี่ยนสี:\r\nกำจัดไหมพรมสีใดก็ได้1สี หรือ\r\nกำจัดสิ่งของที่อยู่บนไหมพรม\r\nโดยเหลือไหมพรมไว้"                  },
            
            {"ITEM"                 ,"ITEM"                                                  ,"아이템"                                             ,"アイテム"                                            ,"道具"                               ,"tw"                       ,"อุปกรณ์"                                  },
            {"PACKAGE"              ,"PACKAGE"                                               ,"패키지"                                             ,"パッケージ"                                          ,"优惠包"                             ,"tw"                       ,"\r\nแพ็กเกจ"                                  },
            {"BUYITEM"              ,"Do you want to buy item?"                              ,"구매 하시겠습니까?"                                   ,"購入しますか？"                                       ,"你确定购买吗？"                       ,"tw"                       ,"\r\nคุณต้องการที่จะซื้อสินค้า?"             },
            {"NEY_YEAREVENT_TEXT"   ,"Chinese new year Event 2.13~2.28"                      ,"설날 이벤트 2.13~2.28"                               ,"イベント 2.13~2.28"                                   ,"新年活动 2.13~2.28"                   ,"tw"                       ,"th"                       },
            
            {"LANG_Test1"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
			{"LANG_Test2"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test3"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test4"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test5"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test6"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test7"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            {"LANG_Test8"       ,"en"                       ,"ko"                           ,"jp"                               ,"cn"                               ,"tw"                       ,"th"                       },
            
            {"REQUEST_RUBY"    ,"Please, give me one ruby"                               ,"루비 하나만 주세요"                              ,"ルビーを一つください"              , "就送我一个红宝石嘛"     , "TW","\r\nได้โปรด~ขอรูบี้1อัน"            },
            {"RESPONSE_SEND"  ,"Here your ruby is"                                      ,"여기 루비 있어요"                                  ,"ルビーありますよ"                  , "这里有红宝石"          , "TW","\r\nนี่ไง! รูบี้ของคุณ"              },   
            {"SEND_RUBY"       ,"Give you one ruby"                                     ,"루비 하나 줄게"                                      ,"ルビーを一つあげるね"              , "给你一个红宝石噢"       , "TW","\r\nให้รูบี้คุณ 1 อัน"              },
            {"INVITE"           ,"Let's play together"                                  ,"같이 놀자"                                          ,"一緒に遊ぼう"                      , "一起来玩玩吧"         , "TW","\r\nลองมาเล่นด้วยกัน"                 },
            {"LOGOUT_MSG"      ,"Are you sure to log out?"                              ,"진짜 할꺼야?"                                       ,"本当にログアウトするの?"           , "真要退出吗？"          , "TW","คุณแน่ใจว่าจะออกจากระบบ?"           },
            
            {"FANPAGE_MENU"        ,"Fan Page"                                              ,"팬페이지"                                           ,"ファンページ"                                       , "范派袼"              , "TW","\r\nเว็ปไซด์"                       },
            {"INBOX_MENU"           ,"Inbox"                                                     ,"수신함"                                             ,"受信箱"                                               , "收件箱"              , "TW","\r\nกล่องขาเข้า"                      },
            {"INVITE_MENU"         ,"Invite friend"                                         ,"초대하기"                                           ,"招待する"                                            , "邀请"                , "TW","\r\nเชิญชวน"                          },
            {"REQUEST_MENU"       ,"Request a ruby"                                        ,"루비 조르기"                                       ,"ルビーのおねだり"                                , "捆绑红宝石"           , "TW","\r\nขอรูบี้"                        },
            {"SEND_MENU"            ,"Give a ruby"                                           ,"루비 선물하기"                                       ,"ルビーのプレゼント"                                , "赠送红宝石"           , "TW","\r\nให้รูบี้"                       },
            {"LOGOUT_MENU"        ,"Log out"                                               ,"로그아웃하기"                                       ,"ログアウトする"                                     , "退出"                , "TW","ออกจากระบบ"                     },
            
            {"REQUEST_BUTTON",    "Request"                                             ,"조르기"                                             ,"おねだり"                                            , "捆绑"                , "TW","ส่งคำร้อง"                         },
            {"SEND_BUTTON"      ,"Give a gift"                                           ,"선물하기"                                           ,"プレゼント"                                          , "赠送"                , "TW","มอบให้เพื่อน"                         },
            {"BACK_BUTTON"      ,"Back"                                                  ,"뒤로"                                              ,"後ろへ"                                             , "后退"                , "TW",                    "กลับ"                       },
            {"OK_BUTTON"        ,"Confirm"                                               ,"확인"                                              ,"確認"                                               , "确认"                , "TW",                    "ยืนยัน"                      },
            
            {"RUBY_COUNT"         ,"Daily {0},  {1} / {2}"                       ,"하루 {0}개   {1} / {2}"                          ,"Daily {0}  {1} / {2}"                            , "Daily {0},  {1} / {2}"        , "TW","ประจำวัน {0},  {1} / {2}"             },
            {"RUBY_ALERT_TITLE"      ,"Receive failed"                              ,"획득 실패"                                           ,"Receive failed"                           , "Receive failed"        , "TW","รับล้มเหลว"                        },
            {"RUBY_ALERT_MSG"         ,"Can't get anymore today."                  ,"오늘은 더 이상 얻을 수 없어요."                     ,"Can't get anymore today."                 , "Can't get anymore today."       , "TW","ไม่สามารถรับได้อีกต่อไปในวันนี้"    },
            
            {"already used coupon"       ,"The coupon has already been used", "이미 사용 된 쿠폰입니다", "既に使用されているクーポンです", "该优惠券已被使用", "TW", "\r\nคูปองได้ถูกใช้แล้ว"},
            {"invalid coupon"         ,"The coupon can not be used", "사용 할 수 없는 쿠폰입니다", "使用することができないクーポンです", "該優惠券不能使用", "TW", "\r\nคูปองใช้ไม่ได้"},
            {"used in group coupon"                     ,"Can be used only once per device.","한 기기당 한번만 사용 가능합니다.", "唯一のデバイスごとに\r\n一度使用することができます。", "可以只使用一次，每个设备。", "TW", "\r\nสามารถใช้ได้แค่1ครั้ง\r\nต่ออุปกรณ์"},
            {"FACEBOOK_REWARD_MSG1"     ,"You make a friend.\r\nSo, give you some reward"                           ,"당신에게 친구가 1명이 생겼습니다.\r\n보상을드립니다"            ,"友人が 1人できました。\r\n補償を致します。"                                   ,"朋友有 1人。\r\n會得到回報。"                   ,"TW","\r\nมีเพื่อน 1 คน ก็จะได้รับรางวัล" },
            {"FACEBOOK_REWARD_MSG2"     ,"You make 5 friends.\r\nSo, give you some reward"                          ,"당신에게 친구가 5명이 생겼습니다.\r\n보상을드립니다"            ,"友人が 5人できました。\r\n補償を致します。"                                   ,"朋友有 5人。\r\n會得到回報。"                   ,"TW","\r\nมีเพื่อน  5 คน  ก็จะได้รับรางวัล"},
            {"FACEBOOK_REWARD_MSG3"     ,"You make 10 friends.\r\nSo, give you some reward"                         ,"당신에게 친구가 10명이 생겼습니다.\r\n보상을드립니다"         ,"友人が 10人できました。\r\n補償を致します。"                                  ,"朋友有 10人。\r\n會得到回報。"                   ,"TW","\r\nมีเพื่อน 1 0 คน ก็จะได้รับรางวัล"},
            {"CONGRATULATIONS"          ,"Congratulations"                                  ,"축하합니다"                                      ,"おめでとうございます"                               ,"恭喜"                     ,"TW"                       ,"แสดงความยินดี"                 },
            
            {"FACEBOOK_INFO"         ,"Play with your friends.\r\nWill get some rubies"  ,"친구와 함께 플레이 하세요.\r\n루비를 드려요"   , "友達と一緒にプレイしてください。\r\nルビーを致します" , "请一起玩的朋友。\r\n我红宝石"  , "TW"                       ,"\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
           
            {"FULLSHOP_INFO"    ,"Products are\n" +    "sold in all stores.\n"+"You should\n"+
                                "arrange clothes\n"  +  "in stores."                             , "모든 상점이\n" + "물건을 팔고있어요.\n"+"상점의 옷들을\n"+
                                                                                                  "정리해야 합니다."       ,"全てのショップで\n" +"品物を売っています。\n"+"ショップの衣装を\n"+"整理してください。"                       ,"所有的商店都在卖衣服,\n" +"需要整理一下\n"+"商店里的衣服了。"      ,"TW","ร้านค้าทั้งหมดกำลังข\nายเสื้อผ้าเสื้อผ้าในร้านค้าต้อ\nงจัดให้เรียบร้อยหน่อย"     },
            
            {"BEGINNER_GIFT"        ,"The gift arrived ~ !!"                            ,"선물이 도착했어요~!!"                                  , "ギフトが届きました〜！"                             , "礼物赶到〜!!"           , "TW","ของที่ระลึกมาถึง ~ !!"            },
            
             {"HELP_INFO0"           ,"손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다."                     ,"손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다.","손가락으로 실타래를 터치 후 이동하여 같은 실타래 3개가 연결되면 없앨 수 있습니다." , "用手指触摸毛线团、 向左滑动一下、 和其他2个同色毛线团、 匹配成一条直线、 就可以一起消除它们"        , "TW", "TH"},
             {"HELP_INFO1"           ,"같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다."   ,"같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.","같은 실타래 4개가 세로로 연결되면 터질 때 가로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다." , "4个同色毛线团连成直线后、 即可获得1个特殊毛线团、 特殊毛线团有强大的效果、 试试看吧!"            , "TW", "TH"},
             {"HELP_INFO2"           ,"같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.", "같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다.","같은 실타래 4개가 가로로 연결되면 터질 때 세로한줄을 없애주는 특수한 실타래를 얻을 수 있습니다." , "4个同色毛线团连成直线后、 即可获得1个特殊毛线团、 特殊毛线团有强大的效果、 试试看吧!"        , "TW", "TH"},
             {"HELP_INFO3"           ,"실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다."   ,"실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다.","실타래 5개가 직선이 아닌 모양으로 연결되면 터질 때 주위를 없애주는 특수한 실타래를 얻을 수 있습니다." , "向上图这样、 触摸滑动毛线团、 使之与同色的毛线团、组成一个T形、 即可消除它们、 并获得1个特殊毛线团、 试试看通过这个方式得到的毛线团的威力吧! "      , "TW", "TH"},
             {"HELP_INFO4"           ,"실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다."   ,"실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다.","실타래 5개가 직선으로 연결되면 같은 색의 실타래를 없애주는 특수한 실타래를 얻을 수 있습니다." , "向上图这样、 触摸滑动毛线团、 使之与同色毛线团匹配、 5个连成直线、 即可消除它们、 并获得特殊毛线团、 它可是威力无穷哦!"      , "TW", "TH"},
             {"HELP_INFO5"           ,"Sales Item Description"                   ,"판매되는 아이템 설명"                                  ,"販売アイテム説明"                             , "道具说明"           , "TW", "TH"},
             {"HELP_INFO6"           ,"Sales Item Description"                   ,"판매되는 아이템 설명"                                  ,"販売アイテム説明"                             , "道具说明"           , "TW", "TH"},
             
             {"MOREAPPS_PROJECT1"           ,"Ones! is Like Threes! Meets Tetris"    ,"테트리스와 Threes!가 만나다. 원스!"               ,"Tetris X Threes! = Ones!"    , "Tetris X Threes! = Ones!"           , "TW"                    ,"Tetris X Threes! = Ones!"    },
             
             {"ATTEND"                   , "DAILY GIFT"                     , "연속출석"                             ,"連続出席"                     ,"连续出席"                         ,"TW"               ,"เข้าสู่ระบบ"                 },
             {"RECEIVE"                  , "RECEIVE"                        , "즉시받기"                             ,"受け取る"                    ,"立即签到"                         ,"TW"               ,"ได้รับแล้ว"                 },
             {"DAILYGIFT"                ,"It will reset everyday"          ,"아침 9시를 기준으로 초기화됩니다."        ,"毎日リセットされます。"       ,"我会被重置的每一天。"             ,"TW"               ,"มันจะตั้งค่าในชีวิตประจำวัน"           },
             
             {"INITIALIZE"               ,"Play with your facebook friends.\r\nWill get some rubies",
                                                                             "게임 데이터는 기기에 저장됩니다.\r\n"     +
                                                                             "기기를 초기화 하거나 앱을 제거하시면\r\n"    +
                                                                             "모든 정보가 사라집니다."                  ,"友達と一緒にプレイしてください。\r\nルビーを致します" , "请一起玩的朋友。\r\n我红宝石"  , "TW"                       ,"\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
             
             {"RETRY_AD"           ,"Play again for free after watching ad."             ,
																	 "광고를 보시면 무료로 다시 할 수 있습니다."               ,"宣伝見れば、無料で再びプレイすることができます"       , "可以再次免费玩，如果看广告"      , "TW" ,                   "\r\nหลังจากชมโฆษณา ก็จะสามารถเล่นได้อีกครั้ง"},
              {"VIEW_AD"          ,"VIEW"                             ,"보기", "見る", "看"      , "TW", "ดูู"},
              {"ITEM_AD",           "Use this item for free after watching ad.",                "광고를 보면 아이템을 사용 할 수 있습니다.","見た後広告がアイテムを使用していました。" , "后广告见状不得不使用的项目。", "TW",  "\r\nหลังจากชมโฆษณา ก็จะสามารถใช้ไอเท็มนี้ได้"},
              {"GOLD",       "GOLD", "골드", "金", "金币", "TW", "\r\nเหรียญทอง"},
             {"RUBY",             "RUBY",           "루비", "ルビー", "红宝石",   "TW",   "\r\nรูบี้ "},
             {"SHOP",                "SHOP",         "상점", "ショップ", "商城",  "TW", "ร้านค้า"},
             {"INVENTORY",       "INVENTORY","아이템 목록", "商品目録", "背包",  "TW", "กระเป๋า"},
            {"ITEM_TITLE0",          "PIN",         "핀", "ピン", "大头针",   "TW", "กรรไกรเล็ก"},
            {"ITEM_TITLE1",        "CHEESE", "치즈", "チーズ", "奶酪",       "TW", "ชีส"},
            {"ITEM_TITLE2",        "SPIDER", "거미", "スパイダー", "蜘蛛",   "TW", "แมงมุม"},
            {"ITEM_TITLE3","HORIZONTAL\r\nSCISSORS", "가로방향\r\n가위", "水平はさみ", "横剪刀",   "TW", "กรรไกร\r\nแนวนอน"},
            {"ITEM_TITLE4","VERTICAL\r\nSCISSORS", "세로방향\r\n가위", "垂直はさみ", "竖剪刀",     "TW", "กรรไกร\r\nแนวตั้ง"},
            {"ITEM_TITLE5","CROSS\r\nBOMB", "십자폭탄", "クロス爆弾", "十字弹",       "TW", "ระเบิดครอส"},
            {"ITEM_TITLE6","XBOMB", "X-폭탄", "X爆弾", "散发弹",    "TW", "ระเบิด\r\nลูกซอง"},
            {"ITEM_TITLE7","COLOR\r\nCHALK", "색깔 초크", "色付きの\r\nチョーク", "染色笔",   "TW", "ปากกา\r\nเปลี่ยนสี"},
            { "PROFILE",                   "PROFILE",  "프로필",      "プロフィール", "创建角色",       "TW",    "ประวัติย่อ"},
            { "COUPON",                    "COUPON",  "쿠폰",         "クーポン", "兑奖中心",           "TW",    "คูปอง"},
            { "COUPON_INPUT",             "Please type coupon code",   "쿠폰 코드를 입력하세요",    "クーポンコードを入力してください", "请输入优惠券代码",     "TW",       "\r\nใส่รหัสแลกเปลี่ยน"},
            
            { "ROOKIE_GIFT",                   "BEGINNER GIFT",                  "초보자 선물",               "初心者ギフト",            "初学者礼品",       "TW",             "ของขวัญ"},
            { "ROOKIE_10LEVEL",             "You can receive Clearing\r\nthe 10 levels, a reward.",         "10레벨을 깨면 보상을\r\n받을 수 있습니다.",     "あなたが 10レベル をクリア\r\nした場合は報われることができる。", "您可以接收清除10级，奖励。", "TW",                "\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 10"},
            { "ROOKIE_50LEVEL",             "You can receive Clearing\r\nthe 50 levels, a reward.",         "50레벨을 깨면 보상을\r\n받을 수 있습니다.",     "あなたが 50レベル をクリア\r\nした場合は報われることができる。", "您可以接收清除50级，奖励。", "TW",                "\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 50"},
            { "ROOKIE_100LEVEL",             "You can receive Clearing\r\nthe 100 levels, a reward.",       "100레벨을 깨면 보상을\r\n받을 수 있습니다.",      "あなたが 100レベル をクリア\r\nした場合は報われることができる。", "您可以接收清除100级，奖励。", "TW",                "\r\nคุณจะได้รับรางวัล\r\nถ้าถึง LV 100"},
            { "ROOKIE_GETREWARD",             "RECEIVED.",    "보상을 받았습니다.",    "受け取った", "好评", "TW",        "\r\nได้รับแล้ว"},
            
            { "OPTION_SOUND",               "SOUND EFFECT",  "효과음",           "効果音",            "效果音",                "TW",                        "เอฟเฟคเสียง"},
            { "OPTION_BG",                    "BACKGROUND SOUND",  "배경음",           "背景音",            "背景音",                "TW",                       "เสียงพื้นหลัง"},
            { "OPTION_HELP",                 "HELP",  "도움말",       "ヘルプ",         "帮助",                "TW",                        "ช่วยเหลือ"},
            { "OPTION_NOTICE",           "NOTIFICATION",  "알림 켜기/끄기",       "お知らせ",         "通知",                "TW",                        "ประกาศ"},
            { "OPTION_CREDITS",          "CREDITS",  "만든사람들",      "製作者",               "制作人",   "TW",                    "ผู้ผลิต"},
            { "OPTION_BACK",                  "BACK",   "나가기",              "バック",                    "退出",                  "TW",                   "ออกจากระบบ"},
            
            { "FRIENDS",                       "FRIENDS",        "친구",                    "フレンズ",                "朋友",                    "TW",                    "เพื่อน"},
            
            { "GETRUBY",              "FREE RUBY",                   "루비얻기",            "ルビー得る",                  "兑奖中心",                "TW",                    "ศูนย์แลกรางวัล"},
            { "CANCLE_BUTTON",         "Cancel",                     "취소",                    "キャンセル",                "取消",                        "TW",                    "\r\nครั้งหน้า"},
            { "BUY",                "Buy",                     "구매",                    "買う",                "收购",                        "TW",                    "\r\nซื้อ"},
            { "RUBY_CONFIRM",                "Use {0} RUBY.",                     "루비를 {0}개 사용합니다.",     "{0} ルビーを使用します。",              "使用{0}颗红宝石",                        "TW",                    "\r\nยืนยันการใช้รูบี้ {0} อัน "},
 
{"GAMEROLE_INFO"         ,"Please move along\r\nthe finger"  ,"손가락을 따라 움직여보세요"  , "指に沿って移動し\r\nてください" , "请沿着手指移动"      , "TW"                       ,"\r\nเลื่อนนิ้วของคุณไปตามไหมพรม\r\nที่คุณต้องการ\r\nเพื่อที่จะจับคู่ไหมพรมสีเดียวกัน\r\nให้ได้ 3 ก้อนขึ้นไป"},
{"INAPP_REWARD"         ,"\r\nReceives {0} rubies.","\r\n{0} 루비를 받습니다.\r\n구매 감사합니다."  , "\r\n{0} ルビーを受信します。" , "\r\n接收 {0} 颗红宝石。"       , "TW"                       ,"\r\nได้รับรูบี้ {0}อัน"},		
{"BAN_MSG"                 ,"The game play is stopped.\r\nPlease contact us \r\nfor the details.\r\ncs@helpdesk.example" , "게임 실행이 정지되었습니다.\r\n해당 사항에 대한 문의는 \r\ncs@helpdesk.example \r\n으로 해주시기 바랍니다."
                                                            , "ゲームの実行が停止されました\r\nその事項についての\r\nお問い合わせは\r\ncs@helpdesk.example\r\nにしてください。",
                                                            "游戏已暂停，\r\n请与我们联系了\r\n解详细情况如下\r\ncs@helpdesk.example。"  , "TW"                       ,"\r\nเกมส์ได้หยุดการทำงาน\nโปรดติดต่อเพื่อสอบถาม\nรายละเอียดเพิ่ม\nsupport@publisher.example"},
 {"CS_INPUT"                 ,"please contact 《cs@helpdesk.example》\r\nfor any question " , "문의사항은《cs@helpdesk.example》\r\n로 해주시기바랍니다."
                                                            , "  すべての質問に対して\r\n  「cs@helpdesk.example」\r\n   をご連絡ください",
                                                            "请联系'cs@helpdesk.example'\r\n的任何问题"  , "TW"                       ,"\r\nกรุณาติดต่อ 'support@publisher.example'\r\nสำหรับคำถามเพิ่มเติม"},
 {"CS_TITLE"                 ,"Customer Service",
                                                            "고객 지원"  , "顧客サービス",
                                                            "顾客服务"  , "TW"                       ,"บริการลูกค้า"},
 {"CS_CODE"                 ,"Service Support Code",
                                                            "서비스 지원 코드"  , "サービスサポートコード",
                                                            "服务支持代码"  , "TW"                       ,"\r\nสนับสนุนการบริการ"},
 {"REQUEST_KEY_MSG"          ,"Please,\ngive me stage{0} key"  ,"스테이지{0} 열쇠 주세요", 
                                                            "ステージ{0}の鍵ください", "请关键阶段1", "TW", "Please,\ngive me stage{0} key"},
 {"REQUEST_KEY_TITLE"    ,"Request stage key"        ,"열쇠 요청"     , "鍵要求", "密钥请求",    "TW"        ,         "Request stage key"        },
 {"RESPONSE_KEY_MSG"         ,"Give you stage{0} key", "스테이지{0} 열쇠 줄게"  ,"あなたにステージ{0}の鍵あげる", 
                                                            "我给你一个关键阶段{0}", "TW", "Give you stage{0} key"},
 {"RESPONSE_KEY_TITLE"    ,"Give stage key"        ,"열쇠 주기"     , "鍵あげる", "的关键时期",        "TW"        ,         "Give stage key"        },
 {"REQUEST_KEY"    ,"Request Key"        ,"열쇠 요청"    , "鍵要求", "密钥请求", "TW"              ,             "ขอกุญแจ"        },
 {"REQUEST_OPEN"    ,"OPEN"        ,"열기"    , "オープン", "开放", "TW"              ,             "\nอ้า"        }
            
        };
		
		
		/// <summary>
		/// Uses the same column layout as the main table: key in column 0 and one string per
		/// language in columns 1 to 6. Rows are enqueued in this order, so the row order here is
		/// the order in which tips first appear.
		/// </summary>
		private static string[,] sLoadingMessages = new string[,]
        {
            {"AD"               ,"The advertisement will be \ndisappeared after your payment."                                       ,"인앱결제를 하시면 광고물이 사라집니다."                                   ,"広告は、お支払い後に消失しま"                                       ,"该广告将在您付款后消失。"     ,"TW"                       ,"\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
			{"FACEBOOK_INFO"    ,"Play with your facebook friends.\r\nWill get some rubies"      , "페이스북 친구와 함께 플레이 하세요.\r\n루비를 드려요"    , "友達と一緒にプレイしてください。\r\nルビーを致します" , "请一起玩的朋友。\r\n我红宝石"  , "TW"                       ,"\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
            {"INIT"             ,"Play with your facebook friends.\r\nWill get some rubies"      ,
                                                                             "게임 데이터는 기기에 저장됩니다.\r\n"     +
                                                                             "기기를 초기화 하거나 앱을 제거하시면\r\n"    +
                                                                             "모든 정보가 사라집니다."                  ,"友達と一緒にプレイしてください。\r\nルビーを致します" , "请一起玩的朋友。\r\n我红宝石"  , "TW"                       ,"\r\nเชิญชวนเพื่อนมาเล่น\nแล้วก็จะได้รับรูบี้"},
            
        };
		
		// 설정된 언어
		private static int iCurrentLanguage = 0;
		
		// 로딩 Tip Queue
		private static Queue<string> cLoadingMessages_ = new Queue<string>();
		
        /// <summary>
        /// Returns the stored column index. It is 0 until Initialize runs, and 0 is the key column,
        /// not a language.
        /// </summary>
        public static int GetCurLang()
        {
                return iCurrentLanguage;
        }

        //sLangCode : "eng" , "kor" ,"jpn","cn","tw","th"  
        public static void Initialize(string sLangCode)
        {
            int iIdx = 1;

            switch(sLangCode)
            {
            case "eng":
                iIdx = 1;
                break;
            case "kor":
                iIdx = 2;
                break;
            case "jpn":
                iIdx = 3;
                break;
            case "cn":
                iIdx = 4;
                break;
            case "tw":
                iIdx = 5;
                break;
            case "th":
                iIdx = 6;
                break;
            default:
                iIdx = 1;
                break;

            }
			iIdx = 4;
            // Passes the final index to the integer overload, which stores it and rebuilds the
            // lookup dictionary, so callers using a string code get the same side effects as
            // callers passing an index.
            Initialize(iIdx);
        }

		// 언어는 int형으로 설정
		// 1 : 영어		(e)
		// 2 : 한국어	(k)
		// 3 : 일어		(j)
		// 4 : 중국어		(c)	
		// 5 : 대만어		(t)
		// 6 : 태국어		(n)
		public static void Initialize(int iLangCode)
		{
			
			// 언어 코드 지정
			iCurrentLanguage = iLangCode;
			
			// 언어 테이블 초기화
			InitializeLangTable();
		}
		
        // 현재 언어가 어느나라 말인지 반환
        // 로컬라이징되는 쿠폰번호등이 뒤에붙음
        public static string LangStr()
        {
            // Each position matches a table column, so index 2 yields "kor". Position 0 is "_"
            // because column 0 holds keys. An index outside 0 to 6 throws
            // IndexOutOfRangeException, since Initialize(int) does not check its argument.
            string[] sLangStr = new string[] { "_", "eng", "kor", "jpn", "cn", "tw", "th" };

            return sLangStr[iCurrentLanguage];
        }
        
	    // 언어 테이블 초기화
		public static void InitializeLangTable()
		{
			// Builds a new dictionary rather than clearing the old one, so each language switch
			// starts empty and no text from the previous language can remain under a key.
			cLangs_ = new Dictionary<string, string>();
			
			// GetLength(0) is the row count of the two-dimensional array. Every row in the table
			// has exactly seven entries, which the rectangular array literal requires, so every
			// column index from 0 to 6 is valid on every row.
			for(int i = 0; i < sLangs.GetLength(0); i++)
			{
				string sKey = sLangs[i, 0];
				
				// Reads the cell in the current language's column. If the index is still 0, the
				// stored text is the key itself, so Get would return each key unchanged.
				string sLangText = sLangs[i, iCurrentLanguage];
				
				// Dictionary.Add throws ArgumentException when a key is already present. Catching
				// it here means a repeated key keeps its first row's text and loading goes on with
				// the next row instead of stopping the whole table.
				try {
					cLangs_.Add(sKey, sLangText);
				}
				catch(Exception e)
				{
					// Passes the exception text and the offending key to GalsafenDebug.Log.
					// Nothing is rethrown, so the caller of Initialize is not told that a row was
					// skipped.
					GalsafenDebug.Log(e.ToString() + "/" + sKey);
				}
			}
		}
		
		// 언어 데이터 가져오기
		public static string Get(string sKey)
		{
			// Uses the indexer rather than TryGetValue, so an unknown key throws
			// KeyNotFoundException. Calling this before any Initialize throws
			// NullReferenceException, because cLangs_ is still null then.
			return cLangs_[sKey];
		}
		
		// 언어 파일명 가져오기
		public static string GetFileName(string sPrefix, string sSuffix = "")
		{
			// Suffixes follow the same column order as LangStr but carry a leading hyphen. Index 0
			// yields "_" with no hyphen.
			string[] sLangStr = new string[]{
				"_", 
				"-eng", 
				"-kor", 
				"-jpn", 
				"-cn",  
				"-tw",
                "-th" };

			// Joins prefix, language suffix and optional suffix. For example, with the Korean
			// index 2, GetFileName("Font", ".txt") returns "Font-kor.txt"; with the default empty
			// suffix it returns "Font-kor".
			string sResult = sPrefix + sLangStr[iCurrentLanguage] + sSuffix;
		
			return sResult;
		}
		
		/**
		 * 로딩 메시지 관련 처리
		 */
		public static void InitializeLoadingMessage(bool bNoad)
		{
			// Clearing first means a second call replaces the queue instead of appending a
			// duplicate set of tips, for example after the language changes.
			cLoadingMessages_.Clear();
			
			for(int i = 0; i < sLoadingMessages.GetLength(0); i++)
			{	
				string sKey = sLoadingMessages[i, 0];
				// Reads the message for the current language column before the skip check, so the
				// same column rule as the main table applies: index 0 would enqueue the keys
				// themselves.
				string sMessage = sLoadingMessages[i, iCurrentLanguage];

				// When bNoad is true, the row keyed "AD" is left out. The other two rows are
				// enqueued, so the rotation cycles over two tips instead of three.
				if(bNoad && sKey == "AD")
				{
					continue;
				}
				
				// Enqueues in table row order. With all three rows kept, successive
				// GetLoadingMessage calls return the AD, FACEBOOK_INFO and INIT texts in that
				// order and then start again.
				cLoadingMessages_.Enqueue(sMessage);
			}
		}
		
		/// <summary>
		/// Rotates through the queue in a round-robin way and never shrinks it. If
		/// InitializeLoadingMessage has not run, the queue is empty and Dequeue throws
		/// InvalidOperationException.
		/// </summary>
		public static string GetLoadingMessage()
		{
			// Takes the oldest tip from the front of the queue.
			string sMessage = cLoadingMessages_.Dequeue();	
			// Putting the same tip back at the tail keeps the queue size constant, so with tips A,
			// B and C, four calls return A, B, C, A.
			cLoadingMessages_.Enqueue(sMessage);
			return sMessage;
		}

        #region CHECK_CURSE

        /// <summary>
        /// Entries are matched as plain substrings, not whole words, and are checked in this array
        /// order. Because a match is overwritten with asterisks before later entries are tried, a
        /// longer entry that contains an earlier, shorter one may no longer match as a whole. Its
        /// remaining characters are then masked only if they match some other entry.
        /// </summary>
        private static string[] sCurseList = {
            "习近平",  "李源潮",  "李克强",   "攻击党政",   "攻击共党",  "共匪",   "獨立臺灣", "台独", "疆独",  "新疆独立", "反共",   "分裂国家",   "反政府", "反动",   "反革命",    "反华", "反右题材",  "反中游行", "藏独",   "藏獨",  "西藏獨立", "西藏流亡政府", "1夜情", "AV出售", "AV电影", "AV女",  "AV女优", "A级",   "A片", "a片网", 
                      "bt成人",   "b好痒", "b穴", "b痒", "H电影",     "H片", "H图", "H站", "j巴",   "j吧",   "sex",    "SF网站定做", "SM虐待",  "x伴侣", "yindi", "yinshui", "yin部", "yin道",   "yin毛", "y蒂", "y户",  "y茎",   "爱液",   "爆乳",     "被人干", 
                      "屄儿",    "屄裏",     "屄友",    "逼好痒", "逼毛",      "逼穴", "逼痒",    "博彩",    "彩票机", "插爆", "插逼", "插的好舒服", "插肛", "插进来", "插进你下面", "插进穴",  "插妹妹",  "插弄", "插女",  "插肉", "插入穴",    "插穴", "潮吹",   "成人",   "激情", "赤裸", "抽插",     "出售AV",
                      "出售处男",  "出售处女",  "出售假币",  "出售美女", "出售妹妹",  "出售枪支",  "出售手枪",  "处男出售",  "处女",   "处女出售", "处女穴", "處女",     "處女膜", "吹箫",  "春宫图", "春宵",   "春药",   "肏屄",   "肏干", "肏她", "肏妹妹", "肏妳",     "肏娘", "肏破", "肏入", "肏死", "肏我", "肏穴", "肏这",
                      "操逼",     "操比",      "操小逼", "操穴",    "打飞机",    "打炮",    "等你插",    "第一次破处", "点对点裸聊", "电车之狼", "电影色情", "赌博",    "赌场", "赌城", "赌钱",   "赌球",   "赌骰子",  "发浪", "发情", "发骚", "粉红小b", "粉红小逼",
                      "丰满坚挺", "丰乳肥臀", "丰韵少妇", "风尘劫", "风骚",      "风骚侍女", "肤白胸大", "肛插",  "肛交", "肛恋", "高潮", "睪丸", "搞个处女", "jj", "合采开奖", "合彩",   "合彩开奖", "和采开奖", "和彩开奖", "黃色小電影", "黄片",  "黄色",   "黄小说", "黄站", "鸡巴", "鸡吧",
                      "雞八",    "雞巴", "雞雞", "妓女", "奸淫", "茎精", "精液",   "老虎机", "菊花洞", "菊花蕾", "菊花穴", "菊穴", "巨乳", "抠b",   "抠逼",     "口活",     "口技",    "口交",   "狂插", "狂穴",  "两乳之间", "淫乱",
                      "露逼",    "露穴", "卵蛋", "乱伦", "乱伦熟女", "乱淫", "亂倫", "伦理片", "轮奸", "裸聊", "裸陪", "裸体",   "裸體", "裸照", "卖逼", "卖骚", "卖淫", "毛片", "美屄", "美女出售", "美女会所",
                      "美女兼职", "美女裸体", "美女全套", "美女上门", "美女脱衣", "美少妇的哀羞", "美少女", "美穴",  "妹的服务", "妹开苞", "妹妹出售", "妹妹的屄", "妹妹穴", "猛操", "猛插", "猛料",   "蒙汗",     "蒙汗药", "迷幻喷雾", "迷幻香烟", "迷昏药",
                      "迷魂",    "迷魂药", "迷奸", "迷奸药", "迷歼药", "迷情", "迷药", "秘部", "秘處", "秘唇", "秘肉",   "密穴", "蜜唇", "蜜洞", "蜜壶",   "蜜穴",  "免费a片", "摸奶", "摸胸", "内射", "奶子", "公关", "嫩b",
                      "嫩屄",    "嫩逼", "嫩穴", "你敢上吗", "弄穴", "女孩上门", "女模招聘", "女人穴", "女上门", "女死囚", "女体", "女优", "虐恋", "欧美色图", "歐美bt", "牌九", "炮片", "炮图", "陪护私人",
                      "陪裸", "喷潮",    "喷尿", "喷雾型迷药", "屁穴", "屁眼", "嫖娼",   "破处", "枪淫少妇", "强j", "强奸", "强姦", "亲蛋蛋", "亲吻蛋蛋", "情色", "情色网", "情欲", "全套美女", "群奸", "群交", "人妻小说", "肉棒", "肉屄", "肉洞", "肉缝",
                      "肉根", "肉棍", "肉壶", "肉击", "肉茎", "肉具", "肉门", "肉丘", "肉圈", "肉体交融", "肉臀", "肉穴", "肉芽", "乳fan", "乳房", "乳交", "乳球", "乳首", "乳晕", "色情", "三级片",
                      "搔穴", "骚屄", "骚逼", "骚比", "骚婊", "骚货", "骚姐姐", "骚浪", "骚妹", "骚水", "骚穴", "骚痒", "骚姊姊", "騷逼", "騷穴", "色电影", "色图", "色淫", "色友", "色诱", "色欲", "少妇穴",
                     "少女高潮", "舌头添", "舌头舔", "射出来", "射精", "射乳", "涉毒", "涉黄", "涉枪", "绳虐", "湿穴", "手淫", "兽交", "熟女俱乐部", "双腿叉开", "双腿间的禁地", "爽电影", "爽片", "私密处", "添逼",
                      "添你下面", "添阴", "舔xue", "舔逼", "舔便", "舔遍", "舔肛", "舔花苞", "舔奶", "舔弄", "舔批", "舔舐", "舔吮", "舔下面", "舔穴", "舔阴", "偷窥", "偷拍", "透视", "臀洞", "臀沟",
                      "臀孔", "臀丘", "无码片", "小屄", "小电影", "小洞", "小姐", "坐台", "小穴", "小姨子穴", "性爱", "性吧", "性伴侣", "性电影", "性服务", "性服务工作者", "性感", "性高潮", "性虎", "性交",
                      "性教官", "性开放的", "性开放俱乐部", "性奴", "性虐待", "性启蒙老师", "性器", "性色", "性色社区", "性事", "性学教授", "性游戏", "性友谊", "性欲", "穴洞", "穴口", "穴里", "穴前庭", "穴肉", "穴穴",
                      "穴淫", "亚洲色图", "亞洲bt", "亞洲圖區", "阳具", "阳物", "摇头丸", "夜场兼职", "夜场女模特", "夜场招聘", "夜场直招", "夜情", "夜总会公关", "夜总会模特", "夜总会招聘", "一夜情", "阴chun", "阴dao",
                     "阴di", "阴壁", "阴部", "阴纯", "阴唇", "阴道", "阴蒂", "阴阜", "阴核", "阴户", "阴护", "阴茎", "阴毛", "阴丘", "阴水", "阴穴", "陰部", "陰唇", "陰道", "陰蒂", "陰核", "陰戶", "陰户", "陰茎", "陰莖",
                      "陰毛", "陰穴", "婬水", "淫b", "淫暴", "淫屄", "淫逼", "淫传", "淫唇", "淫荡", "淫蕩少婦", "淫蕩丗家", "淫蕩孕婦", "淫道", "淫电影", "淫洞", "淫妇", "淫棍", "淫秽词语", "淫奸",
                      "淫间道", "淫叫", "淫浪", "淫乱电影", "淫亂", "淫美贴图", "淫妹", "淫靡", "淫民", "淫魔舞会", "淫男", "淫娘", "淫女", "淫虐", "淫片", "淫妻", "淫情女教师", "淫情贴图", "淫色", "淫色网站", "淫声",
                      "淫兽", "淫兽学园", "淫术炼金士", "淫水", "淫贴图", "淫图", "淫臀", "淫穴", "淫液", "淫阴", "淫影", "淫影片", "淫影院", "淫欲", "淫汁", "有码片", "有碼", "幼b", "幼逼", "幼交", "幼女", "幼穴",
                      "诱惑电影", "诱惑视频", "诱奸", "诱人双峰", "玉女吹箫", "玉蒲团", "玉穴", "欲生欲死", "援交", "自慰", "最新黄站", "最淫官员", "作爱", "做ai", "做爱", "做愛", "做鸡", "日逼", "G点高潮", "H动漫",
                      "H漫画", "P眼", "SM", "屄", "獸交", "包皮", "避孕套", "操屄", "操蛋", "操", "超级性虐", "成人交友", "成人书库", "成人图", "成人用品", "臭逼", "处女膜", "处女终结者", "床上猛男", "吹气娃娃", "激情陪聊",
                      "鸡八", "鸡把", "鸡奸", "奸尸", "奸幼", "性交易", "性经验", "性", "性骚扰", "淫", "K粉", "本拉登", "冰毒", "病毒营销", "催情药", "盗窃", "盗取", "东突", "动乱",
                      "動乱", "毒品", "發票", "法lun功", "法轮", "法轮大法", "法轮功", "法輪功", "仿54", "仿64", "仿六四", "仿五四", "仿真假钞", "仿真枪", "高薪日结", "假币", "假钞", "假钱", "买卖枪支", "买枪", "卖枪", "枪支弹药", "窃听", "窃听器", "窃听器材",
                      "售枪", "双管立式猎枪", "双管猎枪", "小口径步枪", "证件办理", "自制枪", "自制手枪", "枪", "海洛因", "骰宝", "FaLunGong", "Fa Lun Gong", "FLG", "操",
                      "操你妈", "操你奶奶", "干你娘", "他妈的", "我操", "日你妈", "fuck", "操尼妈", "幹你娘", "逼样", "草逼", "草你妈", "草你吗", "草死", "草他", "草她", "荡妇", "狗b", "狗操", "狗卵子",
                      "贱逼", "贱比", "贱货", "贱人", "你妈", "靠", "傻B", "傻逼", };
        /// <summary>
        /// Caches one asterisk string per length, so masking several matches of the same length
        /// builds that mask only once. It is static and grows with each new entry length
        /// encountered.
        /// </summary>
        private static Dictionary<int, string> cFilterList_ = new Dictionary<int, string>();
		/// <summary>
		/// Takes the text by ref so the masked version replaces the caller's variable. The result
		/// reports whether anything was masked. The text's length never changes, because each match
		/// is replaced by the same number of asterisks.
		/// </summary>
		public static bool CheckCurse(ref string sText)
		{
			bool bResult = false;

            // Scans the whole list for every call, so the cost grows with both the list size and
            // the text length.
            foreach (string line in sCurseList)
            {
                // OrdinalIgnoreCase compares characters by code value after case folding. Latin
                // entries therefore match in any letter case, while CJK entries, which have no
                // case, match only exactly.
                int iResult = sText.IndexOf(line, StringComparison.OrdinalIgnoreCase);
                // Searches again from the start after each replacement rather than continuing from
                // the last index. The replaced span now holds asterisks, so the same occurrence is
                // not found again, and the loop ends once no occurrence is left.
                while (iResult >= 0)
                {
                    // Set on any match, so one masked entry is enough for the method to report
                    // true even if every other entry is absent.
                    bResult = true;
                    // The returned string becomes the new text for the next search. Later entries
                    // in the list therefore see text that earlier entries have already masked.
                    sText = ChangeCurse(sText, line, iResult);
                    iResult = sText.IndexOf(line, StringComparison.OrdinalIgnoreCase);
                }
            }
            // Returns false only when no list entry was found anywhere in the text, in which case
            // sText is left exactly as passed.
            return bResult;
		}

        /// <summary>
        /// Replaces the characters starting at iStartIndex with asterisks, one per character of
        /// sCurse. Because ordinal case-insensitive matching compares character by character, the
        /// matched span has the same length as sCurse.
        /// </summary>
        private static string ChangeCurse(string sText, string sCurse, int iStartIndex)
        {
            int iCurseLength = sCurse.Length;

            // Builds the mask only on the first request for a given length, then stores it. For
            // example, the first three-character match creates "***", and later three-character
            // matches reuse it.
            if (!cFilterList_.ContainsKey(iCurseLength))
            {
                // 32 is only the starting capacity. StringBuilder grows as needed, so longer
                // entries still produce a full-length mask.
                StringBuilder sb = new StringBuilder(32);
                for (int i = 0; i < iCurseLength; i++)
                {
                    sb.Append("*");
                }
                cFilterList_.Add(iCurseLength, sb.ToString());
            }
            // Removes exactly the matched span. iStartIndex plus the entry length must lie within
            // the text, which holds because both values come from the IndexOf call in CheckCurse.
            sText = sText.Remove(iStartIndex, iCurseLength);
            // Inserts the mask at the same position, so the text length is unchanged. For example,
            // "abcdef" with a three-character match at index 1 becomes "a***ef".
            sText = sText.Insert(iStartIndex, cFilterList_[iCurseLength]);
            return sText;
        }
        #endregion

    }
}
