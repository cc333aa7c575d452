// Stand-in for the sign-in and game-server SDK's notice service (LormeroNotice): the news and the
// mail are only what a test adds with AddNotice and AddMessage, listed in the order added and kept
// in the server's storage file.
using System;
using System.Collections.Generic;
using System.Globalization;

public class LormeroNotice : LormeroService<LormeroNotice>
{
    class Kept
    {
        public List<string> News = new List<string>();
        public List<string> Messages = new List<string>();
    }

    readonly Kept kept = LormeroSocial.Stored<Kept>("LormeroNotice");

    public void AddNotice(string title, string desc, DateTime date) { Add(kept.News, title, desc, date); }

    public void AddMessage(string title, string desc, DateTime date) { Add(kept.Messages, title, desc, date); }

    public LormeroNoticeStruct GetNewsList() { return ToStruct(kept.News); }

    public LormeroNoticeStruct GetMessageList() { return ToStruct(kept.Messages); }

    void Add(List<string> list, string title, string desc, DateTime date)
    {
        list.Add(Record(list.Count, title, desc, date));
        LormeroSocial.Store("LormeroNotice", kept);
    }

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
