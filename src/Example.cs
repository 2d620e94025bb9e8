/*
 * Initializes the analytics plugin with an app key and channel, then turns its logging on.
 */
using UnityEngine;
using Umeng;

public class Example : MonoBehaviour {

    private void Start() 
    {
        //第一步：需要先初始化友盟统计插件
        Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "android" );
        Analytics.SetLogEnabled(true);
    }
}
