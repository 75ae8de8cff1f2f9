/*
 * Runs a shop panel with a music tab and a booster tab, where songs are unlocked for gems and
 * chosen for play. Enabling the panel blocks map clicks, hides the map, opens the music tab and
 * redraws each song row. Close shows the map again, and OnDisable re-enables map clicks. Buying
 * maps a purchase id to a song number, unlocks it through LevelManager and redraws the rows, as
 * selecting does.
 */
using UnityEngine;
using UnityEngine.UI;

public class SongMerchant : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so it points to the most recently awakened instance.
    /// </summary>
    public static SongMerchant THIS;
    public string[] inapp_ids;
    public GameObject music_layer;
    public GameObject booster_layer;
    public Image btn_booster;
    public Image btn_music;
    public Sprite music_active, music_disable;
    public Sprite booster_active, booster_disable;

    public Text diamon;

    void Awake() {
        THIS = this;
    }

    public void Close() {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        LevelManager.THIS.EnableMap1(true);
        gameObject.SetActive(false);
    }

    void OnEnable() {
        LevelsMap._instance.IsClickEnabled = false;
        showMusicShop();
        LevelManager.THIS.EnableMap1(false);
        refreshUI();
    }

    void OnDisable() {
        LevelsMap._instance.IsClickEnabled = true;
    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Song numbers are array position plus one, so with inapp_ids {"a","b"} the id "b" unlocks
    /// song 2; an unknown id leaves index at -1 and changes nothing.
    /// </summary>
    public void BuySongSuccess(string id) {
        int index = -1;
        for (int i = 0; i < inapp_ids.Length; ++i) {
            if (inapp_ids[i].Equals(id)) {
                index = i + 1;
                break;
            }
        }
        if (index >= 0) {
            LevelManager.THIS.unlockSong(index);
            refreshUI();
        }
    }

    public void showMusicShop() {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        music_layer.SetActive(true);
        booster_layer.SetActive(false);

        btn_music.sprite = music_active;
        btn_booster.sprite = booster_disable;
    }

    public void showBoosterShop() {
        music_layer.SetActive(false);
        booster_layer.SetActive(true);

        btn_music.sprite = music_disable;
        btn_booster.sprite = booster_active;
    }

    void refreshUI() {
        // Each unlocked song's row, a child of content named by its number, hides Buy and Selected
        // and shows Select; the current song's row is then switched to Selected below.
        for (int i = 0; i < LevelManager.THIS.songunlocked.Count; ++i) {
            transform.GetChild(0).Find("scroll").Find("content").Find(LevelManager.THIS.songunlocked[i] + "").Find("Buy").gameObject.SetActive(false);
            transform.GetChild(0).Find("scroll").Find("content").Find(LevelManager.THIS.songunlocked[i] + "").Find("Select").gameObject.SetActive(true);
            transform.GetChild(0).Find("scroll").Find("content").Find(LevelManager.THIS.songunlocked[i] + "").Find("Selected").gameObject.SetActive(false);
        }

        // A stored "cursong" wins; when absent (-1), the "inuse" key marks the row, defaulting to
        // song 0.
        int index = PlayerPrefs.GetInt("cursong", -1);
        if (index < 0)
        {
            int i = PlayerPrefs.GetInt("inuse", 0);
            transform.GetChild(0).Find("scroll").Find("content").Find(i + "").Find("Select").gameObject.SetActive(false);
            transform.GetChild(0).Find("scroll").Find("content").Find(i + "").Find("Selected").gameObject.SetActive(true);
        } else {
            transform.GetChild(0).Find("scroll").Find("content").Find(index + "").Find("Select").gameObject.SetActive(false);
            transform.GetChild(0).Find("scroll").Find("content").Find(index + "").Find("Selected").gameObject.SetActive(true);
        }
    }

    public void Select(int index) {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        LevelManager.THIS.selectSong(index);
        refreshUI();
    }

    public void Restore() {
        UnityInAppsIntegration.THIS.RestorePurchases();
    }

    public void Buy(string id)
    {
        // With enough gems the song unlocks first and 10 gems are spent after, so 12 gems leaves
        // 2.
        if (InitScript.Gems >= 10)
        {
            BuySongSuccess(id);
            InitScript.Instance.SpendGems(10);

        }
        else
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
            // With fewer than 10 gems, the gems shop panel under CanvasGlobal is opened instead.
            GameObject.Find("CanvasGlobal").transform.Find("GemsShop").gameObject.SetActive(true);
        }
    }
}
