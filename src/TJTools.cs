/*
 * Forwards language lookup, quitting and one other native action to a single Android Java object,
 * logging each call through the inherited TJLog.
 */
using UnityEngine;

/// <summary>
/// 逗牛自身的工具
/// 
/// </summary>
public class TJTools : TJLogger
{

    private AndroidJavaObject _jo;

    public TJTools()
    {
    }

    private AndroidJavaObject jo
    {
        get
        {
            // The Java object is built on first use and reused by later calls, so constructing
            // TJTools makes no Java call.
            if (this._jo == null) {
                this._jo = new AndroidJavaObject("com.tjutil.Tools");
            }
            return _jo;
        }
    }


    /// <summary>
    /// 获取语言环境
    /// </summary>
    public string GetLanguage()
    {
        string lan =  jo.Call<string>("getLanguage");
        TJLog("获取语言：" + lan);
        return lan;
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void QuitGame()
    {
        // Logs before the native call, so the message is written even if that call does not
        // return.
        TJLog("退出游戏");
        jo.Call("quitGame");
    }

    /// <summary>
    /// 跳转微信
    /// </summary>
    public void JumpWeixin()
    {
        TJLog("跳转微信");
        jo.Call("openWX");
    }
}
