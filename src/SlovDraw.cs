/*
 * Holds static data: Переводы, a list of Перевод entries, each with a name, a list of Word id and
 * Tr pairs and an image, plus ОснПеревод, ДопПеревод and WordsIdList.
 */
using System;
using System.Collections.Generic;

namespace EvroLia
{
	[Serializable]
	public class Словарь
	{
		[Serializable]
		public class Перевод
		{
			public string Название = "";
			public List<Словарь.Word> sTrans = new List<Словарь.Word>();
			public System.Drawing.Image Картинка;
		}

		[NonSerialized]
		public static List<string> WordsIdList = new List<string>();

		public static List<Перевод> Переводы = new List<Перевод>();

		public static Перевод ОснПеревод = new Перевод();

		public static Перевод ДопПеревод = new Перевод();

		[Serializable]
		public class Word
		{
			public string id = "";

			public string Tr = "";
		}
	}
}
