// Stand-in for the sign-in and game-server SDK's notice service (LormeroNotice): the news and the
// mail are only what a test adds with AddNotice and AddMessage, listed in the order added.
using System;
using System.Collections.Generic;
using System.Globalization;

public class LormeroNotice : LormeroService<LormeroNotice>
{
    readonly List<string> news = new List<string>();
    readonly List<string> messages = new List<string>();

    public void AddNotice(string title, string desc, DateTime date) { news.Add(Record(news.Count, title, desc, date)); }

    public void AddMessage(string title, string desc, DateTime date) { messages.Add(Record(messages.Count, title, desc, date)); }

    public LormeroNoticeStruct GetNewsList() { return ToStruct(news); }

    public LormeroNoticeStruct GetMessageList() { return ToStruct(messages); }

    static string Record(int key, string title, string desc, DateTime date)
    {
        return LormeroSocial.Record(
            LormeroNoticeEnum._KeyCode.ToString(), key.ToString(),
            LormeroNoticeEnum._DateTime.ToString(), date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            LormeroNoticeEnum._Title.ToString(), title,
            LormeroNoticeEnum._Desc.ToString(), desc);
    }

    static LormeroNoticeStruct ToStruct(List<string> records)
    {
        LormeroNoticeStruct result = new LormeroNoticeStruct();
        foreach (string record in records)
            result.AddNoticeInfo(new JSONObject(record));
        return result;
    }
}
