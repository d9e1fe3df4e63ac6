/*
 * Builds a machine-specific key by hashing the BIOS caption, the OS install date and the product
 * activation ID read through WMI, taking digits from each hash and joining them with a fixed
 * segment into one decimal number, which Conversion.Conversion10To60 turns into the returned
 * string. Each source has a default value, so a key is still produced when a query returns no
 * instance.
 */
using System;
using System.Management;
using System.Windows.Forms;
using ROOT.CIMV2.Win32;

namespace licence
{
	class Hardware
	{
		public Hardware ()
		{
		}
		
		// metoda pro readtvani hwkeyu
		// nacte udaje o BIOS a OS a z nich udela Hardwarovy klic pro pozdejsi reg
		public string getHardwareKey()
		{
			// promenna ktera nam bude vracet HW klic
			long TempKeyConverted= 0;
			string convertToString;
			
			// vychozi hodnoty, pokud se udaje nepodari nacist
			string a = "45";
			string b = "251";
			string c = "94";
			string d = "64";
			
			string hwForTesting = "ldb3el1";
			
			// nacteni udaju z BIOSu (2-4) = 3
			foreach (ROOT.CIMV2.Win32.Bios oMo1 in ROOT.CIMV2.Win32.Bios.GetInstances())
			{
				if (oMo1 != null)
				{
					int help = 0;
					help = oMo1.Caption.GetHashCode();
					// Substring(1, 3) skips the first character, which for a negative hash is the
					// minus sign, and keeps the next three characters.
					a = help.ToString().Substring(1, 3);
					break;
				}
			}
			
			// nacteni udaju z OS (1-3)
			foreach (ROOT.CIMV2.Win32.OperatingSystem oMo6 in ROOT.CIMV2.Win32.OperatingSystem.GetInstances()) {
				if (oMo6 != null) {
					int help = 0;
					help = oMo6.InstallDate.GetHashCode();
					d = help.ToString().Substring(1, 3);
					break;
				}
			}
			
			// Any failure of the activation query is swallowed and leaves c at its default. Unlike
			// a and d, c keeps only two characters.
			try {
				// nacteni udaju z OS - nevime sice jak se chova na 98 ale na 2k a xp se tam "musi dostat", kvuli spravnosti
				foreach (ROOT.CIMV2.Win32.WindowsProductActivation oMo7 in ROOT.CIMV2.Win32.WindowsProductActivation.GetInstances()) {
					if (oMo7 != null) {
						int help = 0;
						help = oMo7.ProductID.GetHashCode();
						c = help.ToString().Substring(1, 2);
						break;
					}
				}
			} catch (Exception caught) {
			
			}
			
			// The parts are joined in the order a, b, d, c. With all defaults this gives "45" +
			// "251" + "64" + "94" = "452516494" before conversion.
			convertToString = a.ToString () + b.ToString () + d.ToString () + c.ToString ();
			TempKeyConverted = Convert.ToInt64(convertToString);
			
			hwForTesting = Conversion.Conversion10To60(TempKeyConverted);
			return hwForTesting;
		}
		
	}
}
