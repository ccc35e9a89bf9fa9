/*
 * Rewrites Unity build files in place, using values copied from AndroidMainfestConfig when the
 * lazily created singleton is constructed. init_pkg_value edits the Android manifest through
 * ReplaceValue, which swaps the text between two markers on each line that names a key.
 * init_pkg_value1 edits ProjectSettings.asset through ReplaceValue1, which swaps the text after a
 * separator. Both read every line, edit the matching ones and write the whole file back, and they
 * do nothing if the file is missing.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class AndroidMainfestScript 
{

    private static AndroidMainfestScript _instance;

    public bool islandscape = AndroidMainfestConfig.islandscape;
    public string companeName = AndroidMainfestConfig.companeName;
    public string productName = AndroidMainfestConfig.productName;
    public string packageName = AndroidMainfestConfig.packageName;
    public string umentKey = AndroidMainfestConfig.umentKey;

    public string chinese_productName = AndroidMainfestConfig.chinese_productName;
    public string chinese_packageName = AndroidMainfestConfig.chinese_packageName;
    public string chinese_umentKey = AndroidMainfestConfig.chinese_umentKey;

    /// <summary>
    /// Paths are built on the process working directory with backslashes, so they point into the
    /// project only when that directory is the project root.
    /// </summary>
    string fpath = Environment.CurrentDirectory + "\\Assets\\Plugins\\Android\\AndroidManifest.xml";
    string fpath1 = Environment.CurrentDirectory + "\\ProjectSettings\\ProjectSettings.asset";

    public static AndroidMainfestScript getInstance()
    {
        if (_instance == null)
        {
            _instance = new AndroidMainfestScript();
        }
        return _instance;
    }

    public void Start()
    {

        
    }


    /**
	 * 初始化ad 相关pkg (umeng UMENG_APPKEY)
	 */
    public void init_pkg_value( string packageName,string umentKey)
    {
        // Each key line has only the quoted text after android:value=" swapped; the orientation
        // calls instead swap the first quoted text that follows the attribute name.
        ReplaceValue(fpath, "Package_Name" /*bjStr*/, "android:value=\"" /*bfStr*/, "\"" /*afStr*/, packageName /*替换内容*/);
        ReplaceValue(fpath, "UMENG_APPKEY" /*bjStr*/, "android:value=\"" /*bfStr*/, "\"" /*afStr*/, umentKey /*替换内容*/);
        if (islandscape)
        {
            ReplaceValue(fpath, "android:screenOrientation" /*bjStr*/, "\"" /*bfStr*/, "\"" /*afStr*/, "landscape" /*替换内容*/);
        }
        else
        {
            ReplaceValue(fpath, "android:screenOrientation" /*bjStr*/, "\"" /*bfStr*/, "\"" /*afStr*/, "portrait" /*替换内容*/);
        }
    }

    public void init_pkg_value1(string gamename, string company,string pacakagename)
    {

        ReplaceValue1(fpath1, "companyName" /*bjStr*/, ": " /*bfStr*/,  company /*替换内容*/);
        ReplaceValue1(fpath1, "productName" /*bjStr*/, ": " /*bfStr*/,  gamename /*替换内容*/);
        // The leading spaces limit this to indented Android: entries, and ReplaceValue1 edits only
        // the one directly after an applicationIdentifier line.
        ReplaceValue1(fpath1, "    Android:" /*bjStr*/, ": " /*bfStr*/, pacakagename /*替换内容*/);
        // Every call also writes a fixed bundleVersion of 1.0 and a version code of 1.
        ReplaceValue1(fpath1, "bundleVersion" /*bjStr*/,": " /*bfStr*/, "1.0" /*替换内容*/);
        ReplaceValue1(fpath1, "AndroidBundleVersionCode" /*bjStr*/, ": " /*bfStr*/, "1" /*替换内容*/);

    }

	public void ReplaceValue(string fpath /*文件路径*/, string bjStr /*标志字符*/, string bfStr /*标志字符的前面标志String*/, string afStr /*标志字符后面的标志String*/, string rpconent /*替换内容*/)
	{
        MonoBehaviour.print(rpconent);



		if (System.IO.File.Exists(fpath))
		{
			string[] oldstrs = System.IO.File.ReadAllLines(fpath);
           
			for (int i = 0; i < oldstrs.Length; i++)
			{

				// Contains matches anywhere in the line, and replace edits only the first
				// occurrence of bjStr on that line.
				if (oldstrs[i].Contains(bjStr))
				{
				    oldstrs[i] = replace(oldstrs[i], bjStr, bfStr, afStr, rpconent);

               
				}


			}
			System.IO.File.WriteAllLines(fpath, oldstrs);
		}
	}


    public void ReplaceValue1(string fpath /*文件路径*/, string bjStr /*标志字符*/, string fgf/*标志字符的前面标志String*/, string rpconent /*替换内容*/)
    {
        MonoBehaviour.print(rpconent);
       
        

        string oldstrbefore = string.Empty;
        if (System.IO.File.Exists(fpath))
        {
            string[] oldstrs = System.IO.File.ReadAllLines(fpath);

            for (int i = 0; i < oldstrs.Length; i++)
            {

                if (oldstrs[i].Contains(bjStr))
                {
                    // Regex.Split treats fgf as a pattern and ignores case. For "  companyName:
                    // Old" split on ": ", the parts are "  companyName" and "Old", and the line
                    // becomes "  companyName: New".
                    string[] arrfgf = Regex.Split(oldstrs[i], fgf, RegexOptions.IgnoreCase);
                    if (arrfgf.Length > 1)
                    {
                        if (arrfgf[0].Equals("    Android") && oldstrbefore.Contains("applicationIdentifier"))
                        {
                            // String.Replace swaps every occurrence of the value text in the line,
                            // not only the one after the separator.
                            oldstrs[i] = oldstrs[i].Replace(arrfgf[1], rpconent);
                        }
                        else if (bjStr != "    Android:")
                        {
                            oldstrs[i] = oldstrs[i].Replace(arrfgf[1], rpconent);
                        }
                    }

                }

                // Records the line after any edit, so the next pass can check whether it follows
                // applicationIdentifier.
                oldstrbefore = oldstrs[i];
               
            }
            System.IO.File.WriteAllLines(fpath, oldstrs);
        }
    }

    public string replace(string totalStr, string bjStr, string bfStr, string afStr, string rpconent)
    {
       
        // Trace with bjStr Package_Name, bfStr android:value=" and afStr ": str0 is the text
        // before Package_Name, str2 runs from Package_Name through android:value=", and str3
        // starts at the old value. zjwbij finds its closing quote, so str0 + str2 + rpconent +
        // str5 replaces only that value.
        int begin = totalStr.IndexOf(bjStr);
        string str0 = totalStr.Substring(0, begin);

        string str1 = totalStr.Substring(begin, totalStr.Length-begin);
        int quBijiao = str1.IndexOf(bfStr);
        string str2 = str1.Substring(0, quBijiao + bfStr.Length);

        string str3 = str1.Substring(quBijiao + bfStr.Length, str1.Length - (quBijiao + bfStr.Length));
        int zjwbij = str3.IndexOf(afStr);
        string str4_ = str3.Substring(0, zjwbij);

        str4_ = rpconent;
        string str5 = str3.Substring(zjwbij, str3.Length - zjwbij);

        string str6 = str0 + str2 + str4_ + str5;

        return str6;
    }

}
