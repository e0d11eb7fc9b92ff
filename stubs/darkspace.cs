// Stands in for the darkspace.net profile pages. Used as the HTTP proxy, it answers
// index.htm?module=profile.php&view=ID with that player's row of stubs/profiles.csv.
#:property PublishAot=false
using System.Net;
using System.Text;

var rows = File.ReadAllLines("stubs/profiles.csv").Select(l => l.Split(',')).ToArray();
var listener = new HttpListener();
listener.Prefixes.Add("http://*:" + args[0] + "/");
listener.Start();
Console.WriteLine("darkspace.net stand-in listening on port " + args[0]);
while (true){
  var c = listener.GetContext();
  var row = rows.Skip(1).FirstOrDefault(r => r[0] == c.Request.QueryString["view"]);
  var page = "<html><body><table>";
  for (int i = 1; row != null && i < row.Length; i++){
    page += "<tr><td>" + rows[0][i] + "</td><td>" + row[i] + "</td></tr>";
  }
  c.Response.Close(Encoding.UTF8.GetBytes(page + "</table></body></html>"), false);
}
