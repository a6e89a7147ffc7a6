/*
 * Downloads a property-list style XML document from mainServerUrl at start and copies the
 * CanshowCustomPopup flag and seven Game and Image URLs into PlayerPrefs, where the more-games and
 * rating scripts read them. manipulateXMLString turns the text into a dictionary by splitting on
 * opening tags and pairing keys with values by position. A failed request writes nothing, so
 * values stored by an earlier run stay in use.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GetSplashLink : MonoBehaviour {

	// Use this for initialization
    public static string mainServerUrl;
    public static string sameAppCheck;
    WWW www;
    private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
	void Start () {
        StartCoroutine(GetUrl(mainServerUrl));
	}

    IEnumerator GetUrl(string url)
    {
        www = new WWW(url);
        yield return www;
        if (String.IsNullOrEmpty(www.error))
        {
            ratingDictionary = this.manipulateXMLString(www.text);
            // Indexing throws if the document lacks a key, which ends the coroutine and leaves the
            // later keys unwritten.
            PlayerPrefs.SetString("CanshowCustomPopup", ratingDictionary["CanshowCustomPopup"]);
            // Writes Game1Url to Game7Url and Image1Url to Image7Url; slot 7 is the one
            // MoreGamesForEnd and MoreGamesForMenu fall back to.
            for (int i = 1; i <= 7; i++)
            {
                PlayerPrefs.SetString("Game" + i + "Url", ratingDictionary["Game" + i + "Url"]);
                PlayerPrefs.SetString("Image" + i + "Url", ratingDictionary["Image" + i + "Url"]);
            }
        }

    }
    private Dictionary<string, string> manipulateXMLString(string xmlFile)
    {
        List<string> keyFromXML = new List<string>();
        List<string> valueFromXML = new List<string>();

        Dictionary<string, string> newDict = new Dictionary<string, string>();


        string key = string.Empty;
        string keyValue = string.Empty;

        // Example: "<key>A</key><string>x</string>" splits into "", "A</key>" and "x</string>",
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
                // The last value runs into the closing tags, e.g. "x</string></dict></plist>", so
                // only the text before the first "</" is kept.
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
                    // Keeps the text before the closing tag, e.g. "3</integer>" gives "3".
                    keyValue = w.Substring(0, w.IndexOf("</"));
                    keyValue = keyValue.Trim();
                    valueFromXML.Add(keyValue);
                }
            }

        }
        // Keys and values pair by index: each key needs exactly one handled value after it, a key
        // left without a value throws here, and a repeated key makes Add throw.
        for (int i = 0; i < keyFromXML.Count; i++)
        {
            newDict.Add(keyFromXML[i], valueFromXML[i]);
        }

        return newDict;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
