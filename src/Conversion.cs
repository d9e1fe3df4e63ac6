using System;

namespace licence
{
	// prevody celych cisel do soustavy o zakladu 60 a zpet, nejvyssi rad prvni;
	// 'Z' mezi znaky neni, klic jim doplnuje delku
	public class Conversion
	{
		private const string m_znaky = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYabcdefghijklmnopqrstuvwxy";

		public static string Conversion10To60(long cislo)
		{
			string vysledek = "";
			do
			{
				vysledek = m_znaky[(int)(cislo % 60)] + vysledek;
				cislo /= 60;
			} while (cislo > 0);
			return vysledek;
		}

		// vrati -1, pokud znak do soustavy nepatri
		public static long Conversion60To10(string cislo)
		{
			long vysledek = 0;
			foreach (char znak in cislo)
			{
				int hodnota = m_znaky.IndexOf(znak);
				if (hodnota < 0)
				{
					return -1;
				}
				vysledek = vysledek * 60 + hodnota;
			}
			return vysledek;
		}
	}
}
