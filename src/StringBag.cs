/*
 * Maps string keys to localized text, filling a static dictionary from the stringBag XML resource
 * on the first GetString call and serving later calls from it, so a language change after that
 * call is not picked up.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;


public static class StringBag {

    private static Dictionary<string,string> key2string;
    private static bool isInitialized = false;

    public static string GetString(string key)
    {
        if(isInitialized == false)
        {
            string lang = "en";

			if(BraroRa.Lang.GetCurLang() == 4)
				lang = "cn";
			else if(BraroRa.Lang.GetCurLang() == 3)
				lang = "jp";
			else if(BraroRa.Lang.GetCurLang() == 2)
				lang = "kr";

            key2string = new Dictionary<string, string>() ;

            TextAsset tAsset = Resources.Load("stringBag") as TextAsset  ;

            XmlDocument xDoc = new XmlDocument() ;
            xDoc.XmlResolver = null;
            xDoc.LoadXml( tAsset.text ) ;

            XmlNodeList strings = xDoc.GetElementsByTagName("string");

			foreach(XmlElement element  in strings)
			{
				// An element missing the chosen language attribute stores its en text, and one
				// missing both stores the empty string that GetAttribute returns.
				string stringLang = (element.HasAttribute( lang ) == true )
									? lang 
									: "en" ;

				key2string.Add( element.GetAttribute("key"),  
				                 element.GetAttribute( stringLang ) );
			}

            isInitialized = true;
        }

        // Unknown keys yield an empty string rather than throwing.
        if (key2string.ContainsKey(key) == false)
        {
            return string.Empty;
        }

        return key2string[key];

    }
}
