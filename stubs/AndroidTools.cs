// Stand-in for the Java class com.tjutil.Tools that TJTools reaches through AndroidJavaObject.
using System.Globalization;
using UnityEngine;

namespace com.tjutil
{
    public class Tools
    {
        public string getLanguage()
        {
            return CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }

        public void quitGame()
        {
            Application.Quit();
        }

        public void openWX()
        {
            Debug.Log("com.tjutil.Tools: would open WeChat");
        }
    }
}
