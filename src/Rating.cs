/*
 * Fetches the XML document at serverUrl at start and stores its CanRate value in PlayerPrefs under
 * the same name. The parser splits the text on opening tags, collects keys and values into two
 * lists in document order and pairs them by index into a dictionary. A failed request stores
 * nothing, so an earlier CanRate value stays.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Rating : MonoBehaviour 
{
    /// <summary>
    /// Read once, in Start.
    /// </summary>
    public string serverUrl;
    WWW www;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
	// Use this for initialization
	void Start () 
    {
        StartCoroutine(startRatting(serverUrl));
	}

    IEnumerator startRatting(string url)
    {
        www = new WWW(url);
        yield return www;
        if (String.IsNullOrEmpty(www.error))
        {
            ratingDictionary = this.manipulateXMLString(www.text);
            // A document without a CanRate key throws here and nothing is stored.
            PlayerPrefs.SetString("CanRate", ratingDictionary["CanRate"]);
        }

    }


    private Dictionary<string, string> manipulateXMLString(string xmlFile)
    {
        List<string> keyFromXML = new List<string>();
        List<string> valueFromXML = new List<string>();

        Dictionary<string, string> newDict = new Dictionary<string, string>();


        string key = string.Empty;
        string keyValue = string.Empty;

        // Example: "<key>A</key><integer>3</integer>" splits into "", "A</key>" and "3</integer>",
        // one closing tag per piece.
        // A boolean, <true/> or <false/>, is read as the string "true" or "false", and a real or
        // date as an integer is, so every key keeps its own value.
        string[] v = xmlFile.Replace("<true/>", "<string>true</string>").Replace("<false/>", "<string>false</string>")
            .Split(new String[] { "<key>", "<string>", "<integer>", "<real>", "<date>" }, StringSplitOptions.None);
        foreach (string w in v)
        {
            if (w.Contains("</key>"))
            {
                key = w.Replace("</key>", string.Empty);
                key = key.Trim();

                keyFromXML.Add(key);
            }

            if (w.Contains("</string>"))
            {
                // A final value is followed by the document's closing tags, e.g.
                // "true</string></dict></plist>", so the text is cut at the first "</" instead of
                // having one tag removed.
                if (w.Contains("</dict>"))
                {
                    int index = w.IndexOf("</");
                    string newVElement = w;
                    if (index >= 0)
                    {
                        newVElement = newVElement.Substring(0, index);
                        newVElement = newVElement.Trim();
                        valueFromXML.Add(newVElement);
                    }
                }
                else
                {
                    keyValue = w.Replace("</string>", string.Empty);
                    keyValue = keyValue.Trim();
                    valueFromXML.Add(keyValue);
                }

            }
            else if (w.Contains("</integer>") || w.Contains("</real>") || w.Contains("</date>"))
            {
                if (w.Contains("</dict>"))
                {
                    int index = w.IndexOf("</");
                    string newVElement = w;
                    if (index >= 0)
                    {
                        newVElement = newVElement.Substring(0, index);
                        newVElement = newVElement.Trim();
                        valueFromXML.Add(newVElement);
                    }
                }
                else
                {
                    // Cuts at the closing tag, e.g. " 3 </integer>" gives "3" after Trim.
                    keyValue = w.Substring(0, w.IndexOf("</"));
                    keyValue = keyValue.Trim();
                    valueFromXML.Add(keyValue);
                }
            }

        }
        // Pairs by position, so every key must have one handled value after it; a key with no
        // value throws, and a duplicate key makes Add throw.
        for (int i = 0; i < keyFromXML.Count; i++)
        {
            newDict.Add(keyFromXML[i], valueFromXML[i]);
        }

        return newDict;
    }

    
}
