// Stand-in for the licence server: a small HTTP server on 127.0.0.1 at the port given on its command line.
// It refuses every registration with "false" and prints what each request sent.
using System;
using System.Net;
using System.Text;

public static class LicenceServer
{
	public static void Main(string[] args)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
		listener.Start();
		Console.WriteLine("Licence server stand-in listening on port " + args[0]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			var query = context.Request.QueryString;
			Console.WriteLine("lc=" + query["lc"] + " hw=" + query["hw"] + " name=" + query["name"]);
			byte[] answer = Encoding.UTF8.GetBytes("false");
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}
	}
}
