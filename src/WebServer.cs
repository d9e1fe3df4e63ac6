using System;
using System.Net;
using Microsoft.Win32;

namespace licence
{
	// dotaz na licencni server pres HTTP
	public class WebServer
	{
		private string m_url;
		private string m_pathRegistry;

		public WebServer(string url, string pathRegistry)
		{
			m_url = url;
			m_pathRegistry = pathRegistry;
		}

		// vrati aktivacni klic od serveru, "false" kdyz server odmitne nebo neodpovi
		public string getResultFromServer(string licenceNumber, string hwKey)
		{
			string userName = Registry.GetValue("HKEY_CURRENT_USER\\" + m_pathRegistry, "UserName", null) as string ?? "";
			try
			{
				using (WebClient client = new WebClient())
				{
					client.QueryString.Add("lc", licenceNumber);
					client.QueryString.Add("hw", hwKey);
					client.QueryString.Add("name", userName);
					return client.DownloadString(m_url).Trim();
				}
			}
			catch (WebException)
			{
				return "false";
			}
		}

		// true, pokud server na url vubec odpovi
		public static bool accesInternet(string url)
		{
			try
			{
				using (WebClient client = new WebClient())
				{
					client.DownloadString(url);
				}
				return true;
			}
			catch (WebException caught)
			{
				return caught.Response != null;
			}
		}
	}
}
