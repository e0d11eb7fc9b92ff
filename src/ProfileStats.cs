using System;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;

namespace Tallaro{
 public class ProfileStats{
  public static string[] GetStats(int userid){
    string[] statsarray = new string[16];
    string url = "http://www.darkspace.net/index.htm?module=profile.php&view="+userid;

    HttpWebRequest req =  (HttpWebRequest)WebRequest.Create(url);
    using WebResponse resp = req.GetResponse();
    Stream stream = resp.GetResponseStream();
    using StreamReader sr = new StreamReader(stream,System.Text.Encoding.UTF8);
    string data = new string(' ', 40) + sr.ReadToEnd();

    // Each offset skips the label and the markup after it, and the length covers the widest value
    // expected. "Kills" is 5 characters, so +14 starts 9 characters past its end. A missing label
    // makes IndexOf return -1, so its window lies in the 40 blanks put first: "". A window past the
    // end throws ArgumentOutOfRangeException.
    statsarray[0] = data.Substring(data.IndexOf("Kills") + 14,5);                   //Player Kills
    statsarray[1] = data.Substring(data.IndexOf("Killed") + 15,5);                  //Times Killed
    statsarray[2] = data.Substring(data.IndexOf("Bonus Prestige") + 23,13);
    statsarray[3] = data.Substring(data.IndexOf("Ships Damaged") + 22,13);
    statsarray[4] = data.Substring(data.IndexOf("Ships Captured") + 23,7);
    statsarray[5] = data.Substring(data.IndexOf("Planets Damaged") + 24,13);
    statsarray[6] = data.Substring(data.IndexOf("Planets Captured") + 25, 12);
    statsarray[7] = data.Substring(data.IndexOf("Friendly Fire") + 22,12);
    statsarray[8] = data.Substring(data.IndexOf("Repair") + 15,13);
    statsarray[9] = data.Substring(data.IndexOf("Construction") + 21,13);
    statsarray[10] = data.Substring(data.IndexOf("Kamikaze") + 17,12);
    statsarray[11] = data.Substring(data.IndexOf("Self Destructs") + 23,6);
    statsarray[12] = data.Substring(data.IndexOf("Jumps") + 14,6);
    statsarray[13] = data.Substring(data.IndexOf("Planet Collisions") + 26,5);
    statsarray[14] = data.Substring(data.IndexOf("Scout") + 14,12);
    statsarray[15] = data.Substring(data.IndexOf("Resources Lost") + 23,16);   

    // Only digits, minus signs and dots are kept, so a window with no digits becomes an empty
    // string.
    string Pattern = "[^0-9\\-.]";
    Regex rgx = new Regex(Pattern);
    for (int i=0;i<16;i++){
      statsarray[i] = rgx.Replace(statsarray[i],"");
    }
    resp.Close();
    sr.Close();
    return statsarray;
  }
 }
}
