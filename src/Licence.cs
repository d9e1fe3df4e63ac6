/*
 * Handles licence registration against a web server and the registry. On first registration it
 * sends the entered licence key and this machine's hardware key to the server and stores the pair
 * through Registr. On later runs it reads the stored pair back and checks it against the current
 * hardware key. Keys move between text and numbers through Conversion, and both checks require
 * multiples of 61.
 */
using System;
using System.Windows.Forms;
using ROOT.CIMV2.Win32;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace licence
{
	public class Licence
	{
		private string m_HWKeyForRegistr;
		
		public string getUrlWeb
		{
			get
			{
				return m_webServer;
			}
		}
		
		public string getPathRegistry
		{
			get
			{
				return m_pathRegistry;
			}
		}
		
		/// <summary>
		/// These defaults hold only until the constructor runs, because it replaces both fields or
		/// throws.
		/// </summary>
		string m_webServer = "http://rennelor.example/app/internet.php";
		// pokud to tam nenapises sam ona nastavi na nasi root, urcite RENNELOR
		string m_pathRegistry = "SOFTWARE/RENNELOR/EuroWord Angličtina";
		
		
		// Registrace pro poslani u při opravnem znovunaitnai programu, pokud se hw nezmenil
		public bool registeringUser()
		{
			Registr registr = new Registr(m_pathRegistry);
			string[] READEDLicenceKey = registr.readFromReg();
			// Both stored values must be present. Index 1 is checked as the received key and index
			// 0 as the licence key.
			if (READEDLicenceKey[0] != null && READEDLicenceKey[1] != null)
			{
				// When verificationProducts returns true, registration is refused even though a
				// stored key pair exists.
				if (Registr.verificationProducts("SOFTWARE\\RENNELOR\\"))
				{
					return false;
				}
				return conversionHwKeyFromWeb(READEDLicenceKey[1], READEDLicenceKey[0]);
				
			}
			else
			{
				return false;
			}
		}
		
		// Severni pruchod do programu na strane wwww , poslani je pro verifikaci
		// znalosti pocetu pristupu
		public bool verificationRun(string subKey)
		{

			return Registr.writeToRegCount(subKey, "SOFTWARE\\Bramezo\\");
		}
		
		// Stejne registrace jako metoda pro jeji pouziti ale s rozdilem, nejsou tu registry, verifikace proto se provadi
		// pres webovou stranku
		public bool registeringUserFirst(string lc)
		{
			WebServer webServer = new WebServer (m_webServer, m_pathRegistry);
			String help;
			Hardware hardware = new Hardware();
			help = webServer.getResultFromServer(lc, hardware.getHardwareKey());
			// The reply "false" means rejection. Any other reply is written to the registry
			// unchanged, before the product check.
			if (help == "false")
			{
				return false;
			}
			Registr reg = new Registr(m_pathRegistry);
			// Verifikace ze zaznam nemuze vzniknout u Build produktur ale pouze u produktu vytezenych
			reg.writeToReg(lc, help);
			if (Registr.verificationProducts("SOFTWARE\\RENNELOR\\"))
			{
				return false;
			}
			return true;
		}
		
		// nastavime adresu serveru a cestu programu v registrech
		public Licence (string setUrlWeb, string setApplicationRegistr)
		{
			if (setApplicationRegistr != null && setUrlWeb != null)
			{
				m_pathRegistry = setApplicationRegistr;
				m_webServer = setUrlWeb;
			}
			else
			{
				// Passing null for either argument stops construction, so an instance always has
				// both a server address and a registry path.
				throw new Exception ("Nenastavil jsi adresu serveru nebo program pro ktery to pouzivas");
			}
		}
		
		// vrati hw klic pro vypsani uzivateli do licencniho dialogu, hlavne
		// kdyby mu neceho nejelo,aby to mohl nahlast a neprobirat musel
		// program hw klic
		public string returnHWKey()
		{
			Hardware hardware = new Hardware();
			return hardware.getHardwareKey();
		}
		
		// predvedu verifikaci HW a prvotni LC klice po nacteni z web stranky
		private bool conversionHwKeyFromWeb(string receivedACKey, string LcKey)
		{

			// Only a 12-character received key goes on to the check. Its "Z" characters are
			// stripped before it is converted.
			if (receivedACKey.Length != 12)
			{
				// pokud nenalezen 
				return false;
			}	
			m_HWKeyForRegistr = receivedACKey;
			receivedACKey = receivedACKey.Replace( "Z", "" );
			Conversion.Conversion60To10(receivedACKey);
			
			// verifikace hw a lckeyu
			long onlyAcKey, hwKey;
			long byWeb = Conversion.Conversion60To10(LcKey);
			Hardware hardware = new Hardware();
			hwKey = Conversion.Conversion60To10(hardware.getHardwareKey());
			// The current hardware key is subtracted from the converted received key, and the
			// licence key must equal 61 times the difference. For example, a received key of 1000
			// and a hardware key of 990 leave 10, so the licence key must convert to 610. If the
			// hardware key changes, the check fails.
			onlyAcKey = Convert.ToInt64(Conversion.Conversion60To10(receivedACKey)) - hwKey;
			
			// kdyz verifikace ok
			if (byWeb == 61*onlyAcKey)
			{
				
				return true;	
			}
			
			return false;
		}
		
		// kontrola zadavaneho LC klice, zda je definovane dovolene pro pouziti
		public static bool VerificationInputLc(string lc)
		{
			// Accepts only a key of 5 to 10 characters whose converted value is a multiple of 61,
			// the same factor used by conversionHwKeyFromWeb. A null lc throws when Length is
			// read.
			if (lc.Length < 5 || lc.Length > 10)
			{
				return false;
			}	
			long onlyAcKey, hwKey;
				hwKey = Conversion.Conversion60To10(lc);
			if (hwKey % 61 != 0)
			{
				return false;
			}
			return true;
		}
	}
}
