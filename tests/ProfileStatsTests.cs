/*
 * These tests serve a fixed profile page from a local listener that acts as the HTTP proxy, then
 * check the strings ProfileStats.GetStats returns for profile 7.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Tallaro;
using Xunit;

public class ProfileStatsTests{
  static string[] Get(string page){
    using var l = new HttpListener();
    l.Prefixes.Add("http://*:8124/");
    l.Start();
    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8124");
    l.GetContextAsync().ContinueWith(t => {
      var c = t.Result;
      // A proxied request's RawUrl is the full absolute URL; any other address still gets the page
      // body, but with status 404.
      if (c.Request.RawUrl != "http://www.darkspace.net/index.htm?module=profile.php&view=7") c.Response.StatusCode = 404;
      c.Response.Close(Encoding.UTF8.GetBytes(page), false);
    });
    return ProfileStats.GetStats(7);
  }

  [Fact]
  public void ReadsAllSixteenStats(){
    string[] labels = {"Player Kills", "Times Killed", "Bonus Prestige", "Ships Damaged", "Ships Captured",
      "Planets Damaged", "Planets Captured", "Friendly Fire", "Repair", "Construction", "Kamikaze",
      "Self Destructs", "Jumps", "Planet Collisions", "Scout", "Resources Lost"};
    // Fills the twelve remaining rows with 4444 up to 16665, which pass through unchanged.
    var rest = Enumerable.Range(4, 12).Select(i => i * 1111 + "");
    var shown = new[]{"12", "-3", "1,234.5", "none"}.Concat(rest).ToArray();
    var page = "<table>" + string.Concat(labels.Select((l, i) => "<tr><td>" + l + "</td><td>" + shown[i] + "</td></tr>")) + "</table>";
    // The expected output drops the thousands comma and turns the non-numeric "none" into an empty
    // string.
    var want = new[]{"12", "-3", "1234.5", ""}.Concat(rest);
    Assert.Equal(want, Get(page));
  }

  [Fact]
  public void PageEndingBeforeAWindowThrows(){
    Assert.Throws<ArgumentOutOfRangeException>(() => Get("<td>Player Kills</td><td>1"));
  }
}
