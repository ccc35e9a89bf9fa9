/*
 * Keeps one persistent ad manager: the first instance becomes _instance and survives scene loads.
 * Its Start finds the test UI under Canvas, shows a logo for a moment in CN mode and asks the host
 * Android activity for a banner. Ad requests reach the current Android activity by Java method
 * name. The host reports video results back through onVideoShow, onVideoComplete, onVideoFailed
 * and onVideoClose, which route to whatever callbacks the last showVideo overload stored. Update
 * also drives the timed interstitial outside CN and a table of one-shot delayed actions from
 * setTimeOut, and toasts pick Chinese or English text from isGuoNei.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ADManager : MonoBehaviour
{

    /// <summary>
    /// Set by the first Awake; ADGGType, InertEnable and other scripts read ggtype and startAdtime
    /// through it.
    /// </summary>
    public static  ADManager _instance;

    Action action;

    Action falsecb;

    [HideInInspector]
    public string calssl = "com.game.common.UnityMainActivity";

  

    [Tooltip("勾选每次都会清除数据，单次清除可选择菜单里的SDKTool,清除")]
    public bool cleanData;

    [Tooltip("广告策略，海外版会自动设置固定3")]
    public int ggtype =0;

    private float insertTimeCount =0;
    private int insertTimeLimit;

    GameObject logoimg;

    [Tooltip("是否开启自动弹插屏")]
    public bool hasInsert_Seconds=true;
    [Tooltip("自动弹插屏的间隔设置秒")]
    public int hasInsert_Seconds_time = 30;

    private float bannertimejg = 15;
    float bjgcount = 0;

    private float inserttime = 60;
    float insertcount = 0;

    [HideInInspector]
    public int startAdtime;

    GameObject insertobj;
    GameObject banerobj;
    GameObject videoobj;
    GameObject entergameCenter;

    Action acbb;

    [Tooltip("国家地区，cn：国内，en：海外")]
    public gnhw Locale_area;
    public enum gnhw
    {
        EN,
        CN,
    }

    private float timet;

    /// <summary>
    /// Pending one-shot actions, each mapped to its seconds left; setTimeOut fills it and Update
    /// counts it down.
    /// </summary>
    Dictionary<Action,float> times=new Dictionary<Action, float>();

    [HideInInspector]
    public bool isGuoNei;

    Action evgcsuccb;

    ADCallback adcallback;

    /// <summary>
    /// Index given to the ADCallback overload of showVideo and passed back in every adcallback
    /// call, so the caller can tell which request finished.
    /// </summary>
    int ADIndex;

    Action exitcb;
    int lianxfailedtime;

  

    private void Awake()
    {
      
        print("===awake==");

        // Keeps the first ADManager as _instance and destroys the GameObject of any later copy, so
        // static callers see a single instance.
        if (_instance == null)
        {
            _instance = this;
        }
        else
        { 
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);


        // isGuoNei mirrors Locale_area and decides logo display, automatic interstitials and toast
        // language for the rest of the run.
        if (Locale_area == gnhw.EN)
        {
            isGuoNei = false;
        }else if(Locale_area == gnhw.CN){
            isGuoNei = true;
        }
    }
    void Start()  {

        print("===Start==");
        // getGGType returns the field itself, so ggtype keeps its Inspector value and the call
        // only logs it.
        ggtype = getGGType();
        // Maps strategy 1, 2 and 3 to limits of 60, 20 and 1; any other value leaves
        // insertTimeLimit at 0.
        if (ggtype == 1)
        {
            insertTimeLimit = 60;
        }
        else if (ggtype == 2)
        {
            insertTimeLimit = 20;
        }
        else if (ggtype == 3)
        {
            insertTimeLimit = 1;
        }
        

       
        // Expects a child Canvas holding Image, plus ADTest with InsertTest, bannerTest, videoTest
        // and gameCenterDialog; Transform.Find returns null for a missing name, and the
        // .gameObject access that follows then throws.
        logoimg = transform.Find("Canvas").Find("Image").gameObject;

        insertobj = transform.Find("Canvas").Find("ADTest").Find("InsertTest").gameObject;
        banerobj = transform.Find("Canvas").Find("ADTest").Find("bannerTest").gameObject;
        videoobj = transform.Find("Canvas").Find("ADTest").Find("videoTest").gameObject;
        entergameCenter = transform.Find("Canvas").Find("ADTest").Find("gameCenterDialog").gameObject;

        // Sets the banner's y to half its rect height and keeps x and z, so a 100-unit-tall banner
        // gets y = 50.
        float bannerheight = banerobj.GetComponent<RectTransform>().rect.height;
        
        banerobj.transform.position = new Vector3(banerobj.transform.position.x, bannerheight / 2,
            banerobj.transform.position.z);

        // In CN mode the logo is shown and logo hides it after 2.5 seconds; otherwise it is hidden
        // at once.
        if (isGuoNei)
        {
            logoimg.SetActive(true);
            Invoke("logo",2.5f);
        }
        else
        {
            logoimg.SetActive(false);
        }

        // Gets the running activity through UnityPlayer.currentActivity and calls its Java
        // showBanner method with argument 0, expecting a string back; the other show and toast
        // methods use the same path with their own method names.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject  currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call<string>("showBanner", 0);


    }


    /// <summary>
    /// Queues acb to run once after time unscaled seconds. Dictionary.Add throws ArgumentException
    /// if the same delegate is already waiting, and a time of 0 or less fires on the next Update.
    /// </summary>
    public void setTimeOut(Action acb,float time)
    {
        
       
        times.Add(acb, time);

      

    }

    private void logo()
    {
        logoimg.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (insertTimeCount > 0)
        {
            insertTimeCount -= Time.unscaledDeltaTime;
        }

        bjgcount += Time.unscaledDeltaTime;
        if (bjgcount >= bannertimejg)
        {
            bjgcount = 0;
           
        }


        // Applies only outside CN with hasInsert_Seconds on; an interstitial shows every
        // hasInsert_Seconds_time seconds.
        if (!isGuoNei)
        {
            // Uses unscaled time, so the interval keeps counting while Time.timeScale is 0.
            if (hasInsert_Seconds)
            {
                insertcount += Time.unscaledDeltaTime;
                if (insertcount >= hasInsert_Seconds_time)
                {
                    insertcount = 0;
                    showInsert();
                }
            }
            

        }

        // Loops over a copy of the keys because entries are removed inside the loop, and changing
        // the dictionary while enumerating Keys would throw. Example: setTimeOut(a, 0.5f) at 0.02
        // s per frame reaches 0 after 25 frames and runs a once.
        List<Action> keys = new List<Action>(times.Keys);
        
        for (int index = 0; index < keys.Count; index++)
        {
            
            times[keys[index]] = times[keys[index]] -Time.unscaledDeltaTime;

            if (times[keys[index]] <= 0)
            {
                // Removed before the call so the callback can schedule itself again through
                // setTimeOut without hitting the duplicate-key case.
                times.Remove(keys[index]);
                keys[index]();
            }
        }


        


    }

    /// <summary>
    /// Only stores the callback. enterVivoGameCenterSucccess runs it, and it stays stored, so each
    /// later success call runs it again.
    /// </summary>
    public void enterVivoGameCenter(Action succcb)
    {
        this.evgcsuccb = succcb;
    }

    public void enterVivoGameCenterSucccess()
    {
        if (this.evgcsuccb != null)
        {
            evgcsuccb();
        }
    }


    #region 全屏
    public void showInsert()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call<string>("showChap", 0);
    }
    #endregion

    #region  横幅
    public void showBanner()
    {

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        currentActivity.Call<string>("showBanner", 0);

    }
    #endregion

    #region 视频
    /// <summary>
    /// Clears action and falsecb so that the host's callbacks route to adcallback with this index.
    /// </summary>
    public void showVideo(ADCallback adc,int index)
    {
        action = null;
        falsecb = null;
        print("==showVideo==");
        ADIndex = index;

        adcallback = adc;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call<string>("showReward", 0);

        // The host calls onVideoComplete once the video has been watched, so the reward is given there.

    }

    public void yizc()
    {

        print("==yszc==");
    }

    public void more()
    {
        print("==more==");
    }

    /// <summary>
    /// Stores falsecb for onVideoFailed and onVideoClose, and clears adcallback from an earlier call.
    /// </summary>
    public void showVideo(Action action1, Action falsecb=null)
    {
        action = action1;
        this.falsecb = falsecb;
        adcallback = null;

  
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call<string>("showReward", 0);

    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void unityExitGame()
    {
        print("==unityExitGame==");
        // Runs the callback last registered with reigstExitCb, if there is one; registering again
        // replaces it.
        if (exitcb != null)
        {
            exitcb();
        }
    }

    public void reigstExitCb(Action ecb)
    {
        exitcb = ecb;
    }

    public void exitGame()
    {

    }


    #endregion

    public int getGGType()
    {
        print("==ggtype=="+ggtype);
        return ggtype;

    }




    public void androidToast(string str)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        currentActivity.Call<string>("UnityShowToast", str);

    }


    public void onVideoComplete()
    {
        // GameObject.Find skips inactive objects, so the method returns without a reward when no
        // active object named ADManager exists.
        if (GameObject.Find("ADManager") == null)
        {
            print("ADManager");
            return;
        }


        print("==onVideoComplete==");

        // The Action from the two-argument showVideo takes priority; adcallback gets the stored
        // ADIndex only when that Action is null.
        if (action != null)
        {
            action();
        }
        else if (adcallback != null)
        {
            adcallback.onVideoComplete(ADIndex);
        }

        // The toast is shown whether or not any callback ran.
        if (isGuoNei)
        {
            androidToast("成功获得奖励");
        }
        else
        {
            androidToast("Reward for success");
        }
    }



    /// <summary>
    /// Calls adcallback or falsecb, whichever the last showVideo set.
    /// </summary>
    public void onVideoFailed()
    {
        print("==onVideoFailed==");

        if (adcallback != null)
        {
            adcallback.onVideoFailed(ADIndex);
        }

        if (falsecb != null)
        {
            falsecb();
        }

        if (isGuoNei)
        {
            
            androidToast("暂时无广告");
        }
        else
        {
            androidToast("No advertising for the time being");
        }
    }


    /**
     * 视频播放关闭
     */
    public void onVideoClose()
    {
        print("==onVideoClose==");


        if (adcallback != null)
        {
            adcallback.onVideoClose(ADIndex);
        }

        // The same falsecb runs on close as on failure, so a caller of the Action overload cannot
        // tell the two apart.
        if (falsecb != null)
        {
            falsecb();
        }
        if (isGuoNei)
        {
            
            androidToast("未观看完整视频无法获得奖励");
        }
        else
        {
            androidToast("No reward for not watching full video");
        }
    }

    public void onVideoShow()
    {
        print("==onVideoShow==");

        // Only adcallback learns that the video started; callers of the Action overload get
        // nothing at show time.
        if (adcallback != null)
        {
            adcallback.onVideoShow(ADIndex);
        }

        if (isGuoNei)
        {
            
            androidToast("观看完整视频可获得奖励");
        }
        else
        {
            androidToast("Watch the full video for a reward");
        }

    }
}
