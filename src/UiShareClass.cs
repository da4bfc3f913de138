/*
 * Shows a shared hint dialog with one or two buttons. Start sets the static instance, spawns the
 * dialog prefab under this object, finds its texts and buttons by child path, hides it and wires
 * both buttons once. SetUIHintData fills in the texts and stores one callback per button. Each
 * click hides the dialog first and then runs its callback, if any. SetUIHintData must not run
 * before Start, because the fields it uses are assigned there.
 */
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UiShareClass : MonoBehaviour
{
    public static UiShareClass _instance = null;

    public GameObject uiHintPrefab;

    //提示按钮
    UnityAction eventActionFirst;
    UnityAction eventActionSecond;


    private Text hintText;
    private Text okText;
    public Text CloseText;
    private Button closeBth;

    // ReSharper disable once InconsistentNaming
    private Button okBth;

    // ReSharper disable once InconsistentNaming
    private Transform UIhintPnael;

    void Start()
    {
        _instance = this;

        UIhintPnael = Instantiate(uiHintPrefab, transform).transform;
        UIhintPnael.localPosition = Vector3.zero;
        UIhintPnael.localScale = Vector3.one;

        // These child paths must match the prefab layout. A missing path makes Find return null,
        // and the GetComponent call that follows then throws.
        hintText = UIhintPnael.Find("content/info").GetComponent<Text>();

        CloseText = UIhintPnael.Find("content/cancel/Text").GetComponent<Text>();
        closeBth = UIhintPnael.Find("content/cancel").GetComponent<Button>();

        okBth = UIhintPnael.Find("content/ok").GetComponent<Button>();
        okText = UIhintPnael.Find("content/ok/Text").GetComponent<Text>();

        UIhintPnael.gameObject.SetActive(false);

        // Listeners are added only once here. Each dialog's behavior comes from the stored
        // actions, so reopening the dialog never stacks listeners.
        okBth.onClick.AddListener(OnBtnFirst);
        closeBth.onClick.AddListener(OnBtnSecond);
    }

    /// <summary>
    /// 设置信息提示界面数据参数（closeText为空时无取消按钮）
    /// </summary>
    /// <param name="text">提示内容</param>
    /// <param name="actionFirst">点击第一个按钮执行方法</param>
    /// <param name="actionSecond">点击第二个按钮执行方法</param>
    public void SetUIHintData(string text, UnityAction actionFirst, UnityAction actionSecond, string confirmText, string closeText = null)
    {
        okText.text = confirmText;
        UIhintPnael.gameObject.SetActive(true);
        hintText.text = text;
        eventActionFirst = actionFirst;
        eventActionSecond = actionSecond;

        // Only null hides the cancel button; an empty string still shows it, with blank text.
        if (closeText == null)
        {
            closeBth.gameObject.SetActive(false);
            // With a single button, the OK button is centered at x = 0.
            var pos = okBth.transform.localPosition;
            pos.x = 0;
            okBth.transform.localPosition = pos;
        }
        else
        {
            CloseText.text = closeText;

            closeBth.gameObject.SetActive(true);
            var pos = okBth.transform.localPosition;
            // With two buttons, they sit at x = -75 and x = +75, and the cancel button takes the
            // OK button's y and z.
            pos.x = -75;
            okBth.transform.localPosition = pos;

            pos.x = 75;
            closeBth.transform.localPosition = pos;
        }
    }

    /// <summary>
    /// 点击第一个按钮回调方法
    /// </summary>
    void OnBtnFirst()
    {
        // The dialog closes before the callback runs, so a callback that calls SetUIHintData opens
        // a new dialog that stays visible.
        CloseHintUIPanel();
        if (eventActionFirst != null)
            eventActionFirst();
    }

    /// <summary>
    /// 点击第二个按钮回调方法
    /// </summary>
    void OnBtnSecond()
    {
        CloseHintUIPanel();

        if (eventActionSecond != null)
            eventActionSecond();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseHintUIPanel()
    {
        UIhintPnael.gameObject.SetActive(false);
    }
}
