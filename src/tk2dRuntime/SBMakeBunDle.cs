/*
 * Declares shared enums for account and carrier types, direction sets, backend process and error
 * states, effect and animation kinds, and sound button states, plus a tk2d build interface and
 * tile flag bits. Only declarations appear here; the numeric values matter wherever code stores or
 * compares these as integers.
 */
using UnityEngine;

public enum AccountType
{
    ANONYMOUS = 0,
    REGISTERED = 1,
    /// <summary>
    /// Members after REGISTERED count on from 1, so SINA_WEIBO is 2 and ND91 is 5; TYPE1 restarts
    /// at 11 and TYPE10 is 20, leaving 6 to 10 unassigned.
    /// </summary>
    SINA_WEIBO,
    QQ,
    QQ_WEIBO,
    ND91,
    TYPE1 = 11,
    TYPE2,
    TYPE3,
    TYPE4,
    TYPE5,
    TYPE6,
    TYPE7,
    TYPE8,
    TYPE9,
    TYPE10
}

public enum Check
{ 
	UP, 
	DOWN, 
	LEFT, 
	RIGHT 
}

public enum ChinaMobileType
{
    /// <summary>
    /// NOTYET_INIT sits at -1, below the carriers; CHINAMOBILE_GD is 0 and OTHER is 4.
    /// </summary>
    NOTYET_INIT = -1,	
    CHINAMOBILE_GD = 0,	
    CHINAUNICOM,	
    CHINATELECOM,
    CHINAMOBILE_MM,
    OTHER
}

public enum Gravity
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}

public enum LocalOrOnline
{
    _Both = 0,
    _Local = 1,
    _Online = 2,
    _Select = 3
}

public enum LormeroAdminMenu
{
    _Nothing = 0,
    _Notice,
    _Message,
    _EventURL,
    _Reward,
    /// <summary>
    /// _size equals the number of members before it (5 here), as in the other enums ending in
    /// _size.
    /// </summary>
    _size
}

public enum LormeroFriendEnum
{
    _UserID = 0,
    _FaceType,
    _Name,
    _Score,
    _Rank,
    _size
}

public enum LormeroNoticeEnum
{
    _KeyCode = 0,
    _DateTime = 1,
    _Title,
    _Desc,
    _size
} 

/// <summary>
/// splash.Go_Title waits while a request reports _Processing; _Failed and _Cancel end that wait
/// just as _Success does.
/// </summary>
public enum LormeroProcess
{
    _Nothing = 0,
    _Failed,
    _Cancel,
    _Processing,
    _Success
}

public enum LormeroProcessError
{
    _NoError = 0,
    _NotYetInit,
    _NoInternet,
    _LoginFailed,
    _SaveFailed
}

public enum LormeroRankEnum
{
    _Rank = 0,
    _UserID,
    _FaceType,
    _Name,
    _Score,
    _size
}

public enum LormeroRewardENUM
{
    _FailedUse = 0,
    _Type1,
    _Type2,
    _Type3,
    _Type4,
    _Type5,
    _OtherCoupon,
    _size
}

public enum MinorType
{
	ePin			,
	eCheese			,
	eSpider			,
	eHScissors		,
	eVScissors		,
	eCrossBomb		,
	eXBomb 			,
	ePaint 			,
	eGold  			,
	eRuby,			
};

public enum PlayFx
{
    MATCHFX,
    SPECIALMATCH,
    SWITCHFX,
    DROPFX,
    BADMOVEFX,
    ARROWFX,
    STAR,
    RAINBOW,
    GAMEOVER,
    ROCKP,
    LOCKP,
    ICEP,
    SHADEDP,
    CONVERTSPEC,
    TREASURECOLLECTED
}

public enum PowerType
{
    NONE,
    POWH,
    POWV,
    POWT,
    POW5,
    POW6
}

public enum TDGAGender
{
    /// <summary>
    /// 用户性别未知
    /// </summary>
    UNKNOW = 0,
    /// <summary>
    /// 男性
    /// </summary>
    MALE,
    /// <summary>
    /// 女性
    /// </summary>
    FEMALE
}
public enum animType
{
    GLOBALDESTROY,
    NOMOREMOVES,
    ARROWH,
    ARROWV,
    ARROWVH,
    ARROWTX,
    STAR,
    RAINBOW,
    BOMB,
    ROCKHIT,
    LOCKHIT,
    ICEHIT,
    SHADEHIT,
    CONVERTSPEC,
    TREASURECOLLECTED
}

public enum soundButtonType
{
    FX_ON,
    FX_OFF,
    MUSIC_ON,
    MUSIC_OFF
}

namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild
    {
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }

}


/// <summary>
/// Each flag is a single bit, 1&lt;&lt;24, 1&lt;&lt;25 and 1&lt;&lt;26, so they combine with | and
/// stay clear of the low 24 bits.
/// </summary>
[System.FlagsAttribute]
public enum tk2dTileFlags {
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864,
}
