/*
 * Holds static build settings (orientation, company, product, package and key), with separate
 * chinese_ values, which AndroidMainfestScript copies into its own fields.
 */
using UnityEngine;

public class AndroidMainfestConfig {

    static public bool islandscape = true;
    static public string companeName = "示例游戏工作室";
    static public string productName = "军车驾驶模拟";
    static public string packageName = "com.misatra.jcajymn";
    static public string umentKey = "YOUR_UMENG_APPKEY";

    static public string chinese_productName = "中国军车驾驶模拟";
    static public string chinese_packageName = "com.misatra.jcajymn";
    static public string chinese_umentKey = "YOUR_UMENG_APPKEY";
}
