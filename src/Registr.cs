using System;
using Microsoft.Win32;

namespace licence
{
	// licencni cislo, aktivacni klic, jmeno uzivatele a pocet spusteni v registrech aktualniho uzivatele
	public class Registr
	{
		private string m_path;

		public Registr(string path)
		{
			m_path = path;
		}

		// vrati { licencni cislo, aktivacni klic }, null kde nic ulozeno neni
		public string[] readFromReg()
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_path))
			{
				if (key == null)
				{
					return new string[2];
				}
				return new string[] { key.GetValue("LicenceNumber") as string, key.GetValue("ActivationKey") as string };
			}
		}

		public void writeToReg(string licenceNumber, string activationKey)
		{
			writeToReg(licenceNumber, "LicenceNumber", m_path);
			writeToReg(activationKey, "ActivationKey", m_path);
		}

		public static void writeToReg(string value, string name, string path)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
			{
				key.SetValue(name, value);
			}
		}

		// pricte jedno spusteni k poctu ulozenemu pod root + subKey
		public static bool writeToRegCount(string subKey, string root)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(root + subKey))
			{
				key.SetValue("Count", Convert.ToInt32(key.GetValue("Count", 0)) + 1);
				return true;
			}
		}

		// true, pokud je nektery produkt pod root Build (Mono pise nazvy klicu malymi pismeny)
		public static bool verificationProducts(string root)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(root))
			{
				if (key == null)
				{
					return false;
				}
				foreach (string product in key.GetSubKeyNames())
				{
					if (product.IndexOf("build", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
