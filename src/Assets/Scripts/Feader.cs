/*
 * Runs the feeding scene as a chain of iTween animations, where each tween's oncomplete callback
 * names the next method on this object. Start sets Milk2's sprite from
 * GameManager.Instance.juiceFlavour, then shows and hides Text (textB), then brings Fead in (FM)
 * and re-enables its button (feadAl). feaderD moves and turns Fead, maskM swaps Char's sprite and
 * moves D1, FB resets those objects and returns Fead, and next slides in the Home, Replay and Rate
 * buttons. Every object is found by name on each call, so renaming one in the scene breaks the
 * step that uses it.
 */
using UnityEngine;

public class Feader : MonoBehaviour
{
    void Start()
    {
        // Flavours 1 and 5 both show sprite "F1", and 2, 3 and 4 show "F4", "F2" and "F3". Any
        // other value leaves Milk2's sprite unchanged.
        if (GameManager.Instance.juiceFlavour == 1)
        {
            GameObject.Find("Milk2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Milk2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("F1"));
        }
        if (GameManager.Instance.juiceFlavour == 2)
        {
            GameObject.Find("Milk2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Milk2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("F4"));
        }
        if (GameManager.Instance.juiceFlavour == 3)
        {
            GameObject.Find("Milk2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Milk2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("F2"));
        }
        if (GameManager.Instance.juiceFlavour == 4)
        {
            GameObject.Find("Milk2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Milk2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("F3"));
        }
        if (GameManager.Instance.juiceFlavour == 5)
        {
            GameObject.Find("Milk2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Milk2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("F1"));
        }
        // The button stays off until feadAl runs at the end of the intro chain, so it can't be
        // pressed while Text and Fead are animating.
        GameObject.Find("Fead").GetComponent<tk2dButton>().enabled = false;
        // Zero scale hides Text so the tween below can grow it from nothing; textB runs after 0.5
        // s delay plus 0.5 s of scaling.
        GameObject.Find("Text").transform.localScale = new Vector3(0f, 0f, 0f);
        iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "textB", "oncompletetarget", gameObject));
        TsAdsManager.ShowUnityAd();
    }

    void textB()
    {

        // Text holds at full size for 1 s, shrinks over 0.5 s, and then FM continues the chain.
        iTween.ScaleTo(GameObject.Find("Text"), iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "delay", 1f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "FM", "oncompletetarget", gameObject));
    }

    void FM()
    {
        iTween.MoveTo(GameObject.Find("Fead"), iTween.Hash("x", -0.01269209f, "y", -1.830552f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "feadAl", "oncompletetarget", gameObject));
    }

    void feadAl()
    {
        GameObject.Find("Fead").GetComponent<tk2dButton>().enabled = true;
    }

    void feaderD()
    {
        GameObject.Find("Fead").GetComponent<tk2dButton>().enabled = false;
        // The button is turned off first so a second press can't start overlapping tweens. Only
        // MoveTo has a callback; RotateTo runs beside it with the same 1 s time.
        iTween.MoveTo(GameObject.Find("Fead"), iTween.Hash("x", -1.409728f, "y", 0.3560473f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "maskM", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("Fead"), iTween.Hash("z", -103.92f, "time", 1f, "easetype", iTween.EaseType.linear));
    }

    void maskM()
    {
        GameObject.Find("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg2"));
        // The D1 move takes 3 s, and FB fires when it ends.
        iTween.MoveTo(GameObject.Find("D1"), iTween.Hash("x", -1.623606f, "y", 0.47f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "FB", "oncompletetarget", gameObject));
    }

    void FB()
    {
        GameObject.Find("Milk2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        // Setting D1 to local x 9 moves it away from where maskM's tween left it.
        GameObject.Find("D1").transform.localPosition = new Vector3(9f, 0f, 0f);
        GameObject.Find("Char").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Char").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bg1"));
        // Fead goes back to the same point FM used and its rotation returns to 0, then next runs.
        iTween.MoveTo(GameObject.Find("Fead"), iTween.Hash("x", -0.01269209f, "y", -1.830552f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "next", "oncompletetarget", gameObject));
        iTween.RotateTo(GameObject.Find("Fead"), iTween.Hash("z", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
    }

    void next()
    {
        // The three buttons share an x, step down in y, and start 0, 0.1 and 0.2 s apart.
        iTween.MoveTo(GameObject.Find("HomeBtn"), iTween.Hash("x", 3.011594f, "y", 0.74514f, "time", 0.5f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("ReplayBtn"), iTween.Hash("x", 3.011594f, "y", -0.33f, "time", 0.5f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash("x", 3.011594f, "y", -1.4f, "time", 0.5f, "delay", 0.2f, "easetype", iTween.EaseType.easeOutElastic));
    }

    void home()
    {
        Application.LoadLevel(0);
    }

    void replay()
    {
        Application.LoadLevel(1);
    }

    void rate()
    {
        TsAdsManager.RateUs();
        Debug.Log("Rate");
    }

    public void downArrow(float pX, float pY)
    {
        // Stopping Arrow's tweens and removing the old DownArrowEffect before adding a new one
        // keeps a single effect driving Arrow. Alpha 1 then makes it visible.
        iTween.Stop(GameObject.Find("Arrow"));
        if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null)
            Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
        GameObject.Find("Arrow").transform.position = new Vector3(pX, pY, -1f);
        GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }

    public void feaderRot()
    {
        // After the Bottle turns for 0.5 s, nippleD places the arrow and makes Nipple draggable.
        iTween.RotateTo(GameObject.Find("Bottle"), iTween.Hash("z", 63.79f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "nippleD", "oncompletetarget", gameObject));
    }

    void nippleD()
    {
        downArrow(-2.194197f, -0.6940263f);
        GameObject.Find("Nipple").AddComponent<DragJuice>();
    }

    public void nippleSet()
    {
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("Fead").AddComponent<DragJuice>();
    }

    public void feaderB()
    {
        // A public entry to the same reset that maskM's tween triggers.
        FB();
    }

    void Update()
    {

    }
}
