// Stand-in for the sign-in and game-server SDK's friend service (LormeroFriends): the other users
// are only those a test adds with AddUser; they and the friend list are kept in the server's
// storage file. Lists read as null while a request is out; every request is answered two engine
// frames later.
using System;
using System.Collections.Generic;

public class LormeroFriends : LormeroService<LormeroFriends>
{
    internal class User
    {
        public string Account;
        public string Name;
        public int Face;
        public int Score;
    }

    // What the server keeps: the users, and the friends by account in the order added.
    internal class Kept
    {
        public List<User> Users = new List<User>();
        public List<string> Friends = new List<string>();
    }

    readonly Kept kept = LormeroSocial.Stored<Kept>("LormeroFriends");
    List<User> users { get { return kept.Users; } }
    LormeroFriendStruct myList;
    LormeroFriendStruct suggestList;
    LormeroProcess friendProcess;

    // Another user of the server; face is the face type (0 shows face 1), score the ranking score.
    public void AddUser(string account, string name, int face, int score)
    {
        users.Add(new User { Account = account, Name = name, Face = face, Score = score });
        Save();
    }

    internal User FindUser(string name) { return users.Find(u => u.Name == name); }

    public void TryToGetMyFriendList(int page)
    {
        myList = null;
        StartCoroutine(LormeroSocial.AfterFrames(() => myList = ToStruct(kept.Friends.ConvertAll(a => users.Find(u => u.Account == a)))));
    }

    public LormeroFriendStruct GetMyFriendList() { return myList; }

    // Up to count users who are not yet friends.
    public void TryToGetSuggestFriendList(int count, int page)
    {
        suggestList = null;
        StartCoroutine(LormeroSocial.AfterFrames(() =>
        {
            List<User> found = users.FindAll(u => !kept.Friends.Contains(u.Account));
            suggestList = ToStruct(found.GetRange(0, Math.Min(count, found.Count)));
        }));
    }

    public LormeroFriendStruct GetSuggestFriendList() { return suggestList; }

    // Refused for an unknown account or one already a friend.
    public void AddMyFriendList(string account, int type)
    {
        Answer(() => AddFriend(users.Find(u => u.Account == account)));
    }

    // Refused for an unknown name or one already a friend.
    public void FindAndAddMyFriendList(string name, int type)
    {
        Answer(() => AddFriend(FindUser(name)));
    }

    // Refused for an account that is not a friend.
    public void RemoveMyFriendList(string account, int type)
    {
        Answer(() => kept.Friends.Remove(account) && Save());
    }

    public LormeroProcess GetFriendProcess() { return friendProcess; }

    bool AddFriend(User user)
    {
        if (user == null || kept.Friends.Contains(user.Account))
            return false;
        kept.Friends.Add(user.Account);
        return Save();
    }

    bool Save()
    {
        LormeroSocial.Store("LormeroFriends", kept);
        return true;
    }

    void Answer(Func<bool> request)
    {
        friendProcess = LormeroProcess._Processing;
        StartCoroutine(LormeroSocial.AfterFrames(() =>
            friendProcess = request() ? LormeroProcess._Success : LormeroProcess._Failed));
    }

    // Rank is the place by score among all users, this player's ranking score included, 1 for the highest.
    LormeroFriendStruct ToStruct(List<User> list)
    {
        LormeroFriendStruct result = new LormeroFriendStruct();
        foreach (User user in list)
        {
            int rank = 1 + users.FindAll(u => u.Score > user.Score).Count + (LormeroRanking.instance.GetScore(0) > user.Score ? 1 : 0);
            result.AddFriendInfo(new JSONObject(LormeroSocial.Record(
                LormeroFriendEnum._UserID.ToString(), user.Account,
                LormeroFriendEnum._FaceType.ToString(), user.Face.ToString(),
                LormeroFriendEnum._Name.ToString(), user.Name,
                LormeroFriendEnum._Score.ToString(), user.Score.ToString(),
                LormeroFriendEnum._Rank.ToString(), rank.ToString())));
        }
        return result;
    }
}
