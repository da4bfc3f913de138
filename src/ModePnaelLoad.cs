/*
 * A mode-selection panel that slides in and out with DOTween and fills a container with one prefab
 * copy per mode label. initData wires the close button and spawns the labels. backToTitle asks
 * UIMgr for the title panel, plays a click sound and removes the close listener, so initData must
 * run again before the button works next time. Disabling the panel destroys the spawned copies
 * when more than one exists.
 */
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class ModePnaelLoad : MonoBehaviour, I_UIPanel
{
    /// <summary>
    /// Rich-text labels joined by '#'. initData splits them into four strings and spawns one prefab
    /// for each.
    /// </summary>
    private string difficultyMode = "<size=17>60天</size><size=23>困难模式</size>" +
                                    "#<size=23>生存模式</size>" +
                                    "#<size=23>交易模式</size>" +
                                    "#<size=23>百连抽模式</size>";

    public Transform con;
    public GameObject prefab;
    private System.Collections.Generic.List<GameObject> modeGameobj;

    public Button close;

    void I_UIPanel.open()
    {
        gameObject.SetActive(true);
        transform.DOLocalMove(new Vector3(0f, 0f, 0f), .5f).SetEase(Ease.Linear);
    }

    void I_UIPanel.close()
    {
        // Slides down 805 units over half a second. The object is deactivated only when the tween
        // completes, and that deactivation triggers the OnDisable cleanup.
        transform.DOLocalMove(new Vector3(0f, -805, 0f), .5f).SetEase(Ease.Linear).OnComplete(() => { gameObject.SetActive(false); });
    }

    void I_UIPanel.initData()
    {
        close.onClick.AddListener(backToTitle);

        if (modeGameobj == null)
        {
            modeGameobj = new System.Collections.Generic.List<GameObject>();
        }

        foreach (string str in difficultyMode.Split('#'))
        {
            modeGameobj.Add(Instantiate(prefab, con).SetObjTextData(str));
        }
    }

    GameObject I_UIPanel.content => gameObject;


    public void backToTitle()
    {
        UIMgr.instance.showPanel("titlePanel");
        SoundMgr.instance.playEft("sfx/btn");
        close.onClick.RemoveAllListeners();
    }

    private void OnDisable()
    {
        // The copies are destroyed, then the list is set to null, so the next initData builds a
        // fresh list instead of appending to stale entries.
        if (modeGameobj != null && modeGameobj.Count > 1)
        {
            for (int i = modeGameobj.Count - 1; i >= 0; i--)
            {
                Destroy(modeGameobj[i]);
            }

            modeGameobj.Clear();
            modeGameobj = null;
        }
    }
}
