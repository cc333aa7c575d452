// Stand-in for the sign-in and game-server SDK's main object (LormeroSocial): a local account that
// any sign-in is accepted as, key/value storage kept across a restart in a file of its own under
// the persistent data folder, and the server clock taken from this machine. The other services
// keep their records in the same file (Stored, Store). Each request goes _Processing and is
// answered two engine frames later; while the device is offline, time and sign-in answer _Failed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

public class LormeroSocial : MonoBehaviour
{
    // Null until an object carrying this component has woken up.
    public static LormeroSocial instance;

    // What the server keeps for the account; written to the file on every change.
    class Saved
    {
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
        public string Account { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
    }

    Saved saved;
    DateTime serverTime;
    LormeroProcess serverTimeProcess;
    LormeroProcess loginProcess;
    LormeroProcess savingProcess;
    LormeroProcess setNameProcess;

    static string FilePath { get { return Path.Combine(Application.persistentDataPath, "lormero.json"); } }

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        saved = Stored<Saved>(null);
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    // The key/value store: _Local, _Online and _Both all read and write the same account storage.
    public void SetValue(string key, string value, LocalOrOnline where)
    {
        string old;
        if (saved.Values.TryGetValue(key, out old) && old == value)
            return;
        saved.Values[key] = value;
        Write();
    }

    // A key never set reads as an empty string.
    public string GetValue(string key, LocalOrOnline where)
    {
        string value;
        return saved.Values.TryGetValue(key, out value) ? value : string.Empty;
    }

    public void GetServerTime()
    {
        serverTimeProcess = LormeroProcess._Processing;
        StartCoroutine(AfterFrames(() =>
        {
            if (Offline(ref serverTimeProcess))
                return;
            serverTime = DateTime.Now;
            serverTimeProcess = LormeroProcess._Success;
        }));
    }

    public LormeroProcess GetServerTimeProcess() { return serverTimeProcess; }

    // The time as it was when the last GetServerTime was answered.
    public DateTime GetStoredServerTime() { return serverTime; }

    // Any id and password sign in to this device's account, made on the first sign-in.
    public void TryToLogin(string id, string password, int type)
    {
        loginProcess = LormeroProcess._Processing;
        StartCoroutine(AfterFrames(() =>
        {
            if (Offline(ref loginProcess))
                return;
            if (saved.Account == string.Empty)
            {
                saved.Account = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                Write();
            }
            loginProcess = LormeroProcess._Success;
        }));
    }

    public LormeroProcess GetLoginProcess() { return loginProcess; }

    // The account id once signed in, otherwise null.
    internal string SignedInAccount() { return loginProcess == LormeroProcess._Success ? saved.Account : null; }

    // Refused unless signed in.
    public void TryToSaveDataToServer(string id, string password, int type)
    {
        savingProcess = LormeroProcess._Processing;
        StartCoroutine(AfterFrames(() =>
        {
            if (loginProcess != LormeroProcess._Success)
            {
                savingProcess = LormeroProcess._Failed;
                return;
            }
            Write();
            savingProcess = LormeroProcess._Success;
        }));
    }

    public LormeroProcess GetSavingProcess() { return savingProcess; }

    public void SaveLocalDatas() { Write(); }

    public string GetAccountUserName() { return saved.UserName; }

    // True once the account has a user name.
    public bool GetAccountUserNameStatus() { return saved.UserName != string.Empty; }

    // Refused unless signed in, and for an empty name or one another user already has.
    public void TryToSetUserName(string name)
    {
        setNameProcess = LormeroProcess._Processing;
        StartCoroutine(AfterFrames(() =>
        {
            if (SignedInAccount() == null || string.IsNullOrEmpty(name) || LormeroFriends.instance.FindUser(name) != null)
            {
                setNameProcess = LormeroProcess._Failed;
                return;
            }
            saved.UserName = name;
            Write();
            setNameProcess = LormeroProcess._Success;
        }));
    }

    public LormeroProcess GetSetNameProcess() { return setNameProcess; }

    void Write() { Store(null, saved); }

    // A server that can't be reached: the request fails while the device is offline.
    static bool Offline(ref LormeroProcess process)
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            return false;
        process = LormeroProcess._Failed;
        return true;
    }

    static readonly JsonSerializerOptions Fields = new JsonSerializerOptions { IncludeFields = true };

    static JsonObject ReadFile() { return File.Exists(FilePath) ? JsonNode.Parse(File.ReadAllText(FilePath)).AsObject() : new JsonObject(); }

    // The record a service keeps in the storage file under its name, or a new one; this object's
    // own record (name null) is the file's top level.
    internal static T Stored<T>(string name) where T : new()
    {
        JsonNode node = name == null ? ReadFile() : ReadFile()[name];
        return node == null ? new T() : node.Deserialize<T>(Fields);
    }

    // Writes a service's record into the storage file, leaving the others' as they are.
    internal static void Store(string name, object record)
    {
        JsonObject file = ReadFile();
        JsonObject node = JsonSerializer.SerializeToNode(record, Fields).AsObject();
        if (name != null)
            file[name] = node;
        else
            foreach (KeyValuePair<string, JsonNode> field in node)
                file[field.Key] = field.Value?.DeepClone();
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllText(FilePath, file.ToJsonString());
    }

    // Runs the answer two frames after the request.
    internal static IEnumerator AfterFrames(Action answer)
    {
        yield return null;
        yield return null;
        answer();
    }

    // JSON text of one record with string values, as the server sends it: key, value, key, value...
    internal static string Record(params string[] keysAndValues)
    {
        Dictionary<string, string> record = new Dictionary<string, string>();
        for (int i = 0; i < keysAndValues.Length; i += 2)
            record[keysAndValues[i]] = keysAndValues[i + 1] ?? string.Empty;
        return JsonSerializer.Serialize(record);
    }
}
