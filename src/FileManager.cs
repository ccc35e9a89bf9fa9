/*
 * Gathers UI Text strings under a GameObject and appends each new, non-numeric one once as a line
 * to a fixed text file, but only while LanguageManager's printTextArrr is on. addht is static, so
 * it remembers strings across calls and scenes for the whole run. addRootText deletes the file so
 * collection can start over.
 */
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System.Text.RegularExpressions;

/// <summary>
/// 文件管理
/// </summary>
public class FileManager : MonoBehaviour
{

    public static  Dictionary<string, string> addht=new Dictionary<string, string>();
    public static void addRootText(GameObject gopart)
    {

        
        string filepath = "E:/languageconfig.txt";

        if (File.Exists(filepath))
        {
            File.Delete(filepath);
        }
       
    }
    public static  void  partText(GameObject gopart)
    {
       

        // Passing true includes inactive children, and the root's own Transform is part of the
        // result.
        Transform[] tranchilds = gopart.transform.GetComponentsInChildren<Transform>(true);
     

         

        for (int i = 0; i < tranchilds.Length; i++)
        {
            Text text = tranchilds[i].GetComponent<Text>();
            if (text)
            {
                string str = text.text;
                if (!addht.ContainsKey(str))
                {

                    if (!IsNumeric(str))
                    {
                        // The string is marked as seen before WriteFile runs, so it stays skipped
                        // even when WriteFile returns early without writing.
                        addht.Add(str, string.Empty);
                        // A text of Start produces the line {"1.0","","Start"}, with its trailing
                        // comma.
                        string totalString = "{\"1.0\",\"\",\"" + str + "\"},";
                        WriteFile("E:/languageconfig.txt", totalString);
                    }
                }
            }
        }




    }

    public static bool IsNumeric(string value)
    {
        // Optional sign, digits, optional dot, digits: "12", "-3.5", "." and the empty string all
        // count as numeric and are skipped.
        return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
    }



    /// <summary>
    /// 写文件操作
    /// </summary>
    /// <param name="Path">路径</param>
    /// <param name="Strings">写入内容</param>
    public static  void WriteFile(string Path, string Strings)
    {
        // Returns at once unless a LanguageManager instance exists and its printTextArrr flag is
        // set.
        if (LanguageManager._instance && LanguageManager._instance.printTextArrr)
        {
            
        }
        else
        {
            return;
        }

        if (!File.Exists(Path))
        {
            FileStream fs1 = File.Create(Path);
          
            fs1.Close();
            fs1.Dispose();
        }

        // Appends one UTF-8 line per call to the file created just above if it was missing.
        StreamWriter sw1 = new StreamWriter(Path, true, Encoding.UTF8);

        sw1.WriteLine(Strings);
        sw1.Close();
        sw1.Dispose();

    }

}
