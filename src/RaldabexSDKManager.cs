/*
 * Wraps a Java payment object behind a static instance that renames its GameObject and survives
 * scene loads. Pay allows one purchase at a time. It stores the callback and sets a busy flag,
 * then takes one of three paths: it reports success at once when FREE is set or in the Windows or
 * macOS editor, forwards the request to Java on Android, or fails on other platforms. OnResult
 * treats "1" as success and anything else as failure, runs the stored callback, then clears the
 * busy flag. The price and name queries call Java on Android and return the text "null" elsewhere.
 */
using UnityEngine;

public class RaldabexSDKManager : MonoBehaviour {
    
	private const string NAME = "RaldabexSDKManager";
    private const string FAIL = "0";
    private const string SUCCESS = "1";

    private const string METHOD_INIT = "onInit";
    private const string METHOD_PAY = "onPay";
    private const string METHOD_GET_PRICE = "getPrice";
    private const string METHOD_GET_NAME = "getName";
    private const string METHOD_EXIT = "onExit";
    private const string METHOD_PLAY_VIDEO = "onPlayVideo";

    /// <summary>
    /// This is the name of the private result handler, passed to Java in Pay together with the
    /// payment id.
    /// </summary>
    private const string METHOD_RESULT = "OnResult";

    private const string JAVA_CLASS_NAME = "com.raldabex.op.Pay";
    
    public bool FREE = false;
    
    private bool isRunning = false;  //标识是否已调用交易接口
    private int currentID = 0;   //当前交易的ID

    private OnResultEvent onResultEvent;  //用于被外界调用重写的Result方法

    private AndroidJavaObject klass;  //引用类实例

    public static RaldabexSDKManager Instance;  //单例模式
    

    public delegate void OnResultEvent(bool isSuccess);
    #region Unity接口
    void Awake()
    {
        Instance = this;

        // Init hands this exact name to the Java object, so the rename has to happen before the
        // Init call below.
        gameObject.name = NAME;
        DontDestroyOnLoad(this);
        Init();
    }
    #endregion

    /// <summary>
    /// 判断平台
    /// </summary>
    /// <returns></returns>
    private bool IsInAndroidPlatform()
    {
        return Application.platform == RuntimePlatform.Android;
    }
    /// <summary>
    /// 初始化，调用java代码执行初始化方法（包括SDK）
    /// </summary>
    public void Init()
    { 
        if (IsInAndroidPlatform())
        {
            // klass is created once and only on Android. On other platforms it stays null, which
            // is why Exit and the query methods check the platform before calling it.
            if (klass == null)
            {
                klass = new AndroidJavaObject(JAVA_CLASS_NAME);
            }
			klass.Call (METHOD_INIT,gameObject.name);
        }
    }

	//java代码执行OnResult(结果)方法来到这里
    private void OnResult(string result)
    {
        if (result == SUCCESS)
        {
            Result(true);  //执行外界设置的结果方法
        }
        else
        {
            Result(false);
        }
        // The flag is cleared after the callback, so a Pay started from inside that callback sees
        // isRunning still true and is ignored.
        isRunning = false; //防止重复调用
    }

    private void Result(bool isSuccess)  
    {
        if (onResultEvent != null)
        {
            onResultEvent(isSuccess);
        }
    }

    /// <summary>
    /// 发起支付
    /// </summary>
    /// <param name="payID">支付项ID</param>
    /// <param name="onResult">支付结果回调</param>
    public void Pay(int payID, OnResultEvent onResult)
    {
        // A second Pay while one is pending returns at once, and its callback is never called.
        if (isRunning)
        {
            return;
        }

        currentID = payID;  //保存正在交易的ID
        onResultEvent = onResult;  //保存外部设置的结果方法
        isRunning = true;  //停止重复调用

        //假支付
        if (FREE || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)  
        {
            // Success is reported synchronously, so the callback runs and isRunning is cleared
            // before Pay returns.
            OnResult(SUCCESS);
        }
        else if (IsInAndroidPlatform())
        {
            // The id is sent as a string. isRunning stays true until OnResult runs, which blocks
            // any further payments.
            klass.Call(METHOD_PAY, payID.ToString(), METHOD_RESULT);
        }
        else
        {
            // On any other platform with FREE false, the purchase fails immediately.
            OnResult(FAIL);
        }
    }

    public void Exit()
    {
        if (IsInAndroidPlatform())
        {
            klass.Call(METHOD_EXIT);
        }
    }

    public string GetPrice(int payID)
    {
        if (IsInAndroidPlatform())
        {
            // Unlike Pay, the id is passed to Java as an int here.
            return klass.Call<string>(METHOD_GET_PRICE, payID);
        }
        // Off Android this returns the four-letter text "null", not a null reference.
        return "null";
    }
    public string GetName(int payID)
    {
        if (IsInAndroidPlatform())
        {
            return klass.Call<string>(METHOD_GET_NAME, payID);
        }
        return "null";
    }
    public string GetAmount(int payID)
    {
        if (IsInAndroidPlatform())
        {
            return klass.Call<string>(METHOD_GET_NAME, payID);
        }
        return "null";
    }

    public bool IsFree()
    {
        // This is true in the editor and on every non-Android platform, even when FREE is false.
        return FREE || !IsInAndroidPlatform();
    }
}
