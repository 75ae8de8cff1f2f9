// The start, Unity's part only: builds the scene, opens the shop, presses each argument's button, prints the shop.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

    /// <summary>
    /// Show reports whether this object is active; it is built inactive under a CanvasGlobal
    /// object.
    /// </summary>
    static GameObject gemsShop;
    static Transform content;

    /// <summary>
    /// The stub runs Awake inside AddComponent, so the Game components publish their static
    /// instances before SongMerchant is added; the shop becomes active only at the end.
    /// </summary>
    public static void Build() {
        var game = new GameObject("Game");
        game.AddComponent<AudioSource>();
        game.AddComponent<SoundBase>();
        game.AddComponent<InitScript>();
        game.AddComponent<UnityInAppsIntegration>();
        var map = new GameObject("Map");
        map.AddComponent<LevelsMap>();
        game.AddComponent<LevelManager>().map1 = map;
        gemsShop = new GameObject("GemsShop", new GameObject("CanvasGlobal").transform);
        gemsShop.SetActive(false);
        var shop = new GameObject("SongMerchant");
        shop.SetActive(false);
        content = new GameObject("content", new GameObject("scroll", new GameObject("panel", shop.transform).transform).transform).transform;
        // Each of the four rows gets Buy, Select and Selected children, with only Buy active; Show
        // needs one of them active in every row.
        for (int i = 0; i < 4; i++) {
            var row = new GameObject(i + "", content).transform;
            foreach (var button in new[] { "Buy", "Select", "Selected" }) new GameObject(button, row).SetActive(button == "Buy");
        }
        var merchant = shop.AddComponent<SongMerchant>();
        merchant.inapp_ids = new[] { "song1", "song2", "song3" };
        merchant.music_layer = new GameObject("music");
        merchant.booster_layer = new GameObject("boosters");
        merchant.btn_music = new GameObject("btn_music").AddComponent<Image>();
        merchant.btn_booster = new GameObject("btn_booster").AddComponent<Image>();
        merchant.music_active = merchant.booster_active = new Sprite { name = "on" };
        merchant.music_disable = merchant.booster_disable = new Sprite { name = "off" };
        // Gems is static, so each Build resets it.
        InitScript.Gems = 20;
        // The shop was built inactive, so this change sends OnEnable to SongMerchant through the
        // stub's SetActive.
        shop.SetActive(true);
    }

    /// <summary>
    /// The input is split at the first space: "Buy song2" calls the public Buy method with "song2"
    /// converted to each parameter's type. A bare name like "Close" works only for a method with no
    /// parameters, since words[1] is read once per parameter.
    /// </summary>
    public static void Press(string button) {
        var words = button.Split(' ', 2);
        var method = typeof(SongMerchant).GetMethod(words[0]);
        method.Invoke(SongMerchant.THIS, method.GetParameters().Select(p => Convert.ChangeType(words[1], p.ParameterType)).ToArray());
    }

    public static string Show() {
        var merchant = SongMerchant.THIS;
        // For each row, the first active button in the order Buy, Select, Selected gives its
        // state, e.g. "0:Selected".
        var songs = Enumerable.Range(0, 4).Select(i => i + ":" + new[] { "Buy", "Select", "Selected" }.First(b => content.GetChild(i).Find(b).gameObject.activeSelf));
        return $"shop {(merchant.gameObject.activeSelf ? "open" : "closed")}, gems {InitScript.Gems}, songs {string.Join(" ", songs)}, "
            + $"tab {(merchant.music_layer.activeSelf ? "music" : "boosters")} {merchant.btn_music.sprite.name}/{merchant.btn_booster.sprite.name}, "
            + $"map {(LevelManager.THIS.map1.activeSelf ? "shown" : "hidden")}, clicks {(LevelsMap._instance.IsClickEnabled ? "on" : "off")}, "
            + $"gems shop {(gemsShop.activeSelf ? "open" : "closed")}";
    }

    /// <summary>
    /// Prints the state after building, then again after each argument is pressed.
    /// </summary>
    public static void Main(string[] args) {
        Build();
        Console.WriteLine(Show());
        foreach (var button in args) {
            Press(button);
            Console.WriteLine(button + ": " + Show());
        }
    }
}
