// Stand-in for the TJ SDK (ads, analytics, push icons): no ad, nothing sent, each call printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using BelviNia.TJAndroid.Ads;

namespace BelviNia.TJIOS
{
}

namespace BelviNia.TJAndroid.Ads
{
    public class AdLocation
    {
        public enum AdLocState
        {
            Close,
            Open
        }
    }
}

public class TJLogger
{
    public void TJLog(string message)
    {
        Debug.Log("[TJ] " + message);
    }
}

public class TJSDKBase
{
    public static TJSDKBase Instance = new TJSDKBase();

    /// <summary>
    /// Whether an ad is there.
    /// </summary>
    public bool adReady = true;

    TJTools tools = new TJTools();

    void ShowAd(string call, Action<bool> callback)
    {
        Debug.Log("TJSDK " + call + (adReady ? ": ad shown" : ": no ad"));
        if (callback != null) callback(adReady);
    }

    public void Setup()
    {
        Debug.Log("TJSDK Setup");
    }

    public AdLocation.AdLocState GetAdLocState()
    {
        return adReady ? AdLocation.AdLocState.Open : AdLocation.AdLocState.Close;
    }

    public void ShowBanner(Action<bool> callback)
    {
        ShowAd("ShowBanner", callback);
    }

    public void CloseBanner()
    {
        Debug.Log("TJSDK CloseBanner");
    }

    public void ShowInsert(Action<bool> callback)
    {
        ShowAd("ShowInsert", callback);
    }

    public void ShowIncent(Action<bool> callback)
    {
        ShowAd("ShowIncent", callback);
    }

    public void AnalyzeEvent(string name, Dictionary<string, string> data)
    {
        Debug.Log("TJSDK AnalyzeEvent " + name);
    }

    public void toastText(string text)
    {
        Debug.Log("TJSDK toast: " + text);
    }

    public void QuitGame()
    {
        Debug.Log("TJSDK QuitGame");
        tools.QuitGame();
    }
}

public class PushIconPanel
{
    public static PushIconPanel Instance = new PushIconPanel();

    public void PushClick()
    {
        Debug.Log("TJSDK PushClick: push icons shown");
    }

    public void PushIconClose()
    {
        Debug.Log("TJSDK PushIconClose: push icons closed");
    }
}
