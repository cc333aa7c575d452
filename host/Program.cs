// The start: does the engine's part for the first scenes. It builds the splash scene (the splash
// component, its two logos and the game-server SDK object), registers a Title scene that holds the
// persistent DataSave object, runs frames, and prints each scene as it loads.
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        Engine.Scene("Title", BuildTitle);
        BuildSplash();
        for (int frame = 0; frame < 2000 && Application.loadedLevelName != "Title"; frame++)
            Engine.Frame(1f / 60f);
        if (Application.loadedLevelName != "Title") return 1;
        Engine.Run(1f);
        System.Console.WriteLine("Gold: " + DataSave.inst.MoneyNum() + "  Rubies: " + DataSave.inst.RubyNum());
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>The splash scene: the splash component with its two logos, and the game-server SDK.</summary>
    public static void BuildSplash()
    {
        new GameObject("LormeroSocial").AddComponent<LormeroSocial>();
        GameObject root = new GameObject("splash");
        root.SetActive(false);
        splash s = root.AddComponent<splash>();
        s.GoogleLogo = Sprite("GoogleLogo", root.transform);
        s.MyLogo = new GameObject("MyLogo");
        s.MyLogo.transform.parent = root.transform;
        Sprite("Sprite0", s.MyLogo.transform);
        root.SetActive(true);
    }

    /// <summary>The Title scene: DataSave with the boards its Awake looks up.</summary>
    public static void BuildTitle()
    {
        GameObject root = new GameObject("DataSave");
        root.SetActive(false);
        root.AddComponent<DataSave>();
        foreach (string board in new[] { "ShopBoard", "Waiting" })
            new GameObject(board).transform.parent = root.transform;
        root.transform.Find("Waiting").gameObject.SetActive(false);
        root.SetActive(true);
    }

    static GameObject Sprite(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.AddComponent<tk2dSprite>();
        return go;
    }
}
