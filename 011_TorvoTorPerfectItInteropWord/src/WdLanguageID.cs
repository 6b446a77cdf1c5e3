// Source: Microsoft Word 15.0 Object Library / WdLanguageID

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	/// Specifies the language.
	/// </summary>
	public class WdLanguageID : System.IEquatable<WdLanguageID>
	{
		/// <summary>
		/// Allows inference of values to <see cref="int"/>
		/// </summary>
		public static implicit operator int(WdLanguageID v) => v.value;

		/// <summary>
		/// Allows inference of values from <see cref="int"/>
		/// </summary>
		public static implicit operator WdLanguageID(int v) => new WdLanguageID(v);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator ==(WdLanguageID x, WdLanguageID y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public static bool operator !=(WdLanguageID x, WdLanguageID y) => !(x == y);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public virtual bool Equals(WdLanguageID other) => !(other is null) && value.Equals(other.value);

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override bool Equals(object obj) => (obj is WdLanguageID v && Equals(v));

		/// <summary>
		/// Allows comparison to <see cref="int"/>
		/// </summary>
		public override int GetHashCode() => value;

		/// <summary>
		/// The backing value.
		/// </summary>
		private readonly int value;

		/// <summary>
		/// Private constructor for backing type.
		/// </summary>
		private WdLanguageID(int v) => value = v;

		/// <summary>
		/// Language ID is set to no language.
		/// </summary>
		public static readonly int wdLanguageNone = 0x00000000;

		/// <summary>
		/// Language ID is set to no proofing.
		/// </summary>
		public static readonly int wdNoProofing = 0x00000400;

		/// <summary>
		/// Language ID is set to Afrikaans.
		/// </summary>
		public static readonly int wdAfrikaans = 0x00000436;

		/// <summary>
		/// Language ID is set to Albanian.
		/// </summary>
		public static readonly int wdAlbanian = 0x0000041c;

		/// <summary>
		/// Language ID is set to Amharic.
		/// </summary>
		public static readonly int wdAmharic = 0x0000045e;

		/// <summary>
		/// Language ID is set to Arabic Algeria.
		/// </summary>
		public static readonly int wdArabicAlgeria = 0x00001401;

		/// <summary>
		/// Language ID is set to Arabic Bahrain.
		/// </summary>
		public static readonly int wdArabicBahrain = 0x00003c01;

		/// <summary>
		/// Language ID is set to Arabic Egypt.
		/// </summary>
		public static readonly int wdArabicEgypt = 0x00000c01;

		/// <summary>
		/// Language ID is set to Arabic Iraq.
		/// </summary>
		public static readonly int wdArabicIraq = 0x00000801;

		/// <summary>
		/// Language ID is set to Arabic Jordan.
		/// </summary>
		public static readonly int wdArabicJordan = 0x00002c01;

		/// <summary>
		/// Language ID is set to Arabic Kuwait.
		/// </summary>
		public static readonly int wdArabicKuwait = 0x00003401;

		/// <summary>
		/// Language ID is set to Arabic Lebanon.
		/// </summary>
		public static readonly int wdArabicLebanon = 0x00003001;

		/// <summary>
		/// Language ID is set to Arabic Libya.
		/// </summary>
		public static readonly int wdArabicLibya = 0x00001001;

		/// <summary>
		/// Language ID is set to Arabic Morocco.
		/// </summary>
		public static readonly int wdArabicMorocco = 0x00001801;

		/// <summary>
		/// Language ID is set to Arabic Oman.
		/// </summary>
		public static readonly int wdArabicOman = 0x00002001;

		/// <summary>
		/// Language ID is set to Arabic Qatar.
		/// </summary>
		public static readonly int wdArabicQatar = 0x00004001;

		/// <summary>
		/// Language ID is set to Arabic.
		/// </summary>
		public static readonly int wdArabic = 0x00000401;

		/// <summary>
		/// Language ID is set to Arabic Syria.
		/// </summary>
		public static readonly int wdArabicSyria = 0x00002801;

		/// <summary>
		/// Language ID is set to Arabic Tunisia.
		/// </summary>
		public static readonly int wdArabicTunisia = 0x00001c01;

		/// <summary>
		/// Language ID is set to Arabic UAE.
		/// </summary>
		public static readonly int wdArabicUAE = 0x00003801;

		/// <summary>
		/// Language ID is set to Arabic Yemen.
		/// </summary>
		public static readonly int wdArabicYemen = 0x00002401;

		/// <summary>
		/// Language ID is set to Armenian.
		/// </summary>
		public static readonly int wdArmenian = 0x0000042b;

		/// <summary>
		/// Language ID is set to Assamese.
		/// </summary>
		public static readonly int wdAssamese = 0x0000044d;

		/// <summary>
		/// Language ID is set to Azeri Cyrillic.
		/// </summary>
		public static readonly int wdAzeriCyrillic = 0x0000082c;

		/// <summary>
		/// Language ID is set to Azeri Latin.
		/// </summary>
		public static readonly int wdAzeriLatin = 0x0000042c;

		/// <summary>
		/// Language ID is set to Basque.
		/// </summary>
		public static readonly int wdBasque = 0x0000042d;

		/// <summary>
		/// Language ID is set to Byelorussian.
		/// </summary>
		public static readonly int wdByelorussian = 0x00000423;

		/// <summary>
		/// Language ID is set to Bengali.
		/// </summary>
		public static readonly int wdBengali = 0x00000445;

		/// <summary>
		/// Language ID is set to Bulgarian.
		/// </summary>
		public static readonly int wdBulgarian = 0x00000402;

		/// <summary>
		/// Language ID is set to Burmese.
		/// </summary>
		public static readonly int wdBurmese = 0x00000455;

		/// <summary>
		/// Language ID is set to Catalan.
		/// </summary>
		public static readonly int wdCatalan = 0x00000403;

		/// <summary>
		/// Language ID is set to Cherokee.
		/// </summary>
		public static readonly int wdCherokee = 0x0000045c;

		/// <summary>
		/// Language ID is set to Chinese Hong Kong SAR.
		/// </summary>
		public static readonly int wdChineseHongKongSAR = 0x00000c04;

		/// <summary>
		/// Language ID is set to Chinese Macao SAR.
		/// </summary>
		public static readonly int wdChineseMacaoSAR = 0x00001404;

		/// <summary>
		/// Language ID is set to Simplified Chinese.
		/// </summary>
		public static readonly int wdSimplifiedChinese = 0x00000804;

		/// <summary>
		/// Language ID is set to Chinese Singapore.
		/// </summary>
		public static readonly int wdChineseSingapore = 0x00001004;

		/// <summary>
		/// Language ID is set to Traditional Chinese.
		/// </summary>
		public static readonly int wdTraditionalChinese = 0x00000404;

		/// <summary>
		/// Language ID is set to Croatian.
		/// </summary>
		public static readonly int wdCroatian = 0x0000041a;

		/// <summary>
		/// Language ID is set to Czech.
		/// </summary>
		public static readonly int wdCzech = 0x00000405;

		/// <summary>
		/// Language ID is set to Danish.
		/// </summary>
		public static readonly int wdDanish = 0x00000406;

		/// <summary>
		/// Language ID is set to Divehi.
		/// </summary>
		public static readonly int wdDivehi = 0x00000465;

		/// <summary>
		/// Language ID is set to Dutch Belgian.
		/// </summary>
		public static readonly int wdBelgianDutch = 0x00000813;

		/// <summary>
		/// Language ID is set to Dutch.
		/// </summary>
		public static readonly int wdDutch = 0x00000413;

		/// <summary>
		/// Language ID is set to Edo.
		/// </summary>
		public static readonly int wdEdo = 0x00000466;

		/// <summary>
		/// Language ID is set to English Australia.
		/// </summary>
		public static readonly int wdEnglishAUS = 0x00000c09;

		/// <summary>
		/// Language ID is set to English Belize.
		/// </summary>
		public static readonly int wdEnglishBelize = 0x00002809;

		/// <summary>
		/// Language ID is set to English Canada.
		/// </summary>
		public static readonly int wdEnglishCanadian = 0x00001009;

		/// <summary>
		/// Language ID is set to English Caribbean.
		/// </summary>
		public static readonly int wdEnglishCaribbean = 0x00002409;

		/// <summary>
		/// Language ID is set to English Ireland.
		/// </summary>
		public static readonly int wdEnglishIreland = 0x00001809;

		/// <summary>
		/// Language ID is set to English Jamaica.
		/// </summary>
		public static readonly int wdEnglishJamaica = 0x00002009;

		/// <summary>
		/// Language ID is set to English New Zealand.
		/// </summary>
		public static readonly int wdEnglishNewZealand = 0x00001409;

		/// <summary>
		/// Language ID is set to English Philippines.
		/// </summary>
		public static readonly int wdEnglishPhilippines = 0x00003409;

		/// <summary>
		/// Language ID is set to English South Africa.
		/// </summary>
		public static readonly int wdEnglishSouthAfrica = 0x00001c09;

		/// <summary>
		/// Language ID is set to English Trinidad.
		/// </summary>
		public static readonly int wdEnglishTrinidadTobago = 0x00002c09;

		/// <summary>
		/// Language ID is set to English UK.
		/// </summary>
		public static readonly int wdEnglishUK = 0x00000809;

		/// <summary>
		/// Language ID is set to English US.
		/// </summary>
		public static readonly int wdEnglishUS = 0x00000409;

		/// <summary>
		/// Language ID is set to English Zimbabwe.
		/// </summary>
		public static readonly int wdEnglishZimbabwe = 0x00003009;

		/// <summary>
		/// Language ID is set to English Indonesia.
		/// </summary>
		public static readonly int wdEnglishIndonesia = 0x00003809;

		/// <summary>
		/// Language ID is set to Estonian.
		/// </summary>
		public static readonly int wdEstonian = 0x00000425;

		/// <summary>
		/// Language ID is set to Faeroese.
		/// </summary>
		public static readonly int wdFaeroese = 0x00000438;

		/// <summary>
		/// Language ID is set to Farsi.
		/// </summary>
		public static readonly int wdPersian = 0x00000429;

		/// <summary>
		/// Language ID is set to Filipino.
		/// </summary>
		public static readonly int wdFilipino = 0x00000464;

		/// <summary>
		/// Language ID is set to Finnish.
		/// </summary>
		public static readonly int wdFinnish = 0x0000040b;

		/// <summary>
		/// Language ID is set to Fulfulde.
		/// </summary>
		public static readonly int wdFulfulde = 0x00000467;

		/// <summary>
		/// Language ID is set to French Belgium.
		/// </summary>
		public static readonly int wdBelgianFrench = 0x0000080c;

		/// <summary>
		/// Language ID is set to French Cameroon.
		/// </summary>
		public static readonly int wdFrenchCameroon = 0x00002c0c;

		/// <summary>
		/// Language ID is set to French Canada.
		/// </summary>
		public static readonly int wdFrenchCanadian = 0x00000c0c;

		/// <summary>
		/// Language ID is set to French Cote d'Ivoire.
		/// </summary>
		public static readonly int wdFrenchCotedIvoire = 0x0000300c;

		/// <summary>
		/// Language ID is set to French.
		/// </summary>
		public static readonly int wdFrench = 0x0000040c;

		/// <summary>
		/// Language ID is set to French Luxembourg.
		/// </summary>
		public static readonly int wdFrenchLuxembourg = 0x0000140c;

		/// <summary>
		/// Language ID is set to French Mali.
		/// </summary>
		public static readonly int wdFrenchMali = 0x0000340c;

		/// <summary>
		/// Language ID is set to French Monaco.
		/// </summary>
		public static readonly int wdFrenchMonaco = 0x0000180c;

		/// <summary>
		/// Language ID is set to French Reunion.
		/// </summary>
		public static readonly int wdFrenchReunion = 0x0000200c;

		/// <summary>
		/// Language ID is set to French Senegal.
		/// </summary>
		public static readonly int wdFrenchSenegal = 0x0000280c;

		/// <summary>
		/// Language ID is set to French Morocco.
		/// </summary>
		public static readonly int wdFrenchMorocco = 0x0000380c;

		/// <summary>
		/// Language ID is set to French Haiti.
		/// </summary>
		public static readonly int wdFrenchHaiti = 0x00003c0c;

		/// <summary>
		/// Language ID is set to French Switzerland.
		/// </summary>
		public static readonly int wdSwissFrench = 0x0000100c;

		/// <summary>
		/// Language ID is set to French West Indies.
		/// </summary>
		public static readonly int wdFrenchWestIndies = 0x00001c0c;

		/// <summary>
		/// Language ID is set to French Congo DRC.
		/// </summary>
		public static readonly int wdFrenchCongoDRC = 0x0000240c;

		/// <summary>
		/// Language ID is set to Frisian Netherlands.
		/// </summary>
		public static readonly int wdFrisianNetherlands = 0x00000462;

		/// <summary>
		/// Language ID is set to Gaelic Ireland.
		/// </summary>
		public static readonly int wdGaelicIreland = 0x0000083c;

		/// <summary>
		/// Language ID is set to Gaelic Scotland.
		/// </summary>
		public static readonly int wdGaelicScotland = 0x0000043c;

		/// <summary>
		/// Language ID is set to Galician.
		/// </summary>
		public static readonly int wdGalician = 0x00000456;

		/// <summary>
		/// Language ID is set to Georgian.
		/// </summary>
		public static readonly int wdGeorgian = 0x00000437;

		/// <summary>
		/// Language ID is set to German Austria.
		/// </summary>
		public static readonly int wdGermanAustria = 0x00000c07;

		/// <summary>
		/// Language ID is set to German.
		/// </summary>
		public static readonly int wdGerman = 0x00000407;

		/// <summary>
		/// Language ID is set to German Liechtenstein.
		/// </summary>
		public static readonly int wdGermanLiechtenstein = 0x00001407;

		/// <summary>
		/// Language ID is set to German Luxembourg.
		/// </summary>
		public static readonly int wdGermanLuxembourg = 0x00001007;

		/// <summary>
		/// Language ID is set to German Switzerland.
		/// </summary>
		public static readonly int wdSwissGerman = 0x00000807;

		/// <summary>
		/// Language ID is set to Greek.
		/// </summary>
		public static readonly int wdGreek = 0x00000408;

		/// <summary>
		/// Language ID is set to Guarani.
		/// </summary>
		public static readonly int wdGuarani = 0x00000474;

		/// <summary>
		/// Language ID is set to Gujarati.
		/// </summary>
		public static readonly int wdGujarati = 0x00000447;

		/// <summary>
		/// Language ID is set to Hausa.
		/// </summary>
		public static readonly int wdHausa = 0x00000468;

		/// <summary>
		/// Language ID is set to Hawaiian.
		/// </summary>
		public static readonly int wdHawaiian = 0x00000475;

		/// <summary>
		/// Language ID is set to Hebrew.
		/// </summary>
		public static readonly int wdHebrew = 0x0000040d;

		/// <summary>
		/// Language ID is set to Hindi.
		/// </summary>
		public static readonly int wdHindi = 0x00000439;

		/// <summary>
		/// Language ID is set to Hungarian.
		/// </summary>
		public static readonly int wdHungarian = 0x0000040e;

		/// <summary>
		/// Language ID is set to Ibibio.
		/// </summary>
		public static readonly int wdIbibio = 0x00000469;

		/// <summary>
		/// Language ID is set to Icelandic.
		/// </summary>
		public static readonly int wdIcelandic = 0x0000040f;

		/// <summary>
		/// Language ID is set to Igbo.
		/// </summary>
		public static readonly int wdIgbo = 0x00000470;

		/// <summary>
		/// Language ID is set to Indonesian.
		/// </summary>
		public static readonly int wdIndonesian = 0x00000421;

		/// <summary>
		/// Language ID is set to Inuktitut.
		/// </summary>
		public static readonly int wdInuktitut = 0x0000045d;

		/// <summary>
		/// Language ID is set to Italian.
		/// </summary>
		public static readonly int wdItalian = 0x00000410;

		/// <summary>
		/// Language ID is set to Italian Switzerland.
		/// </summary>
		public static readonly int wdSwissItalian = 0x00000810;

		/// <summary>
		/// Language ID is set to Japanese.
		/// </summary>
		public static readonly int wdJapanese = 0x00000411;

		/// <summary>
		/// Language ID is set to Kannada.
		/// </summary>
		public static readonly int wdKannada = 0x0000044b;

		/// <summary>
		/// Language ID is set to Kanuri.
		/// </summary>
		public static readonly int wdKanuri = 0x00000471;

		/// <summary>
		/// Language ID is set to Kashmiri.
		/// </summary>
		public static readonly int wdKashmiri = 0x00000460;

		/// <summary>
		/// Language ID is set to Kazakh.
		/// </summary>
		public static readonly int wdKazakh = 0x0000043f;

		/// <summary>
		/// Language ID is set to Khmer.
		/// </summary>
		public static readonly int wdKhmer = 0x00000453;

		/// <summary>
		/// Language ID is set to Kirghiz.
		/// </summary>
		public static readonly int wdKirghiz = 0x00000440;

		/// <summary>
		/// Language ID is set to Konkani.
		/// </summary>
		public static readonly int wdKonkani = 0x00000457;

		/// <summary>
		/// Language ID is set to Korean.
		/// </summary>
		public static readonly int wdKorean = 0x00000412;

		/// <summary>
		/// Language ID is set to Kyrgyz.
		/// </summary>
		public static readonly int wdKyrgyz = 0x00000440;

		/// <summary>
		/// Language ID is set to Lao.
		/// </summary>
		public static readonly int wdLao = 0x00000454;

		/// <summary>
		/// Language ID is set to Latin.
		/// </summary>
		public static readonly int wdLatin = 0x00000476;

		/// <summary>
		/// Language ID is set to Latvian.
		/// </summary>
		public static readonly int wdLatvian = 0x00000426;

		/// <summary>
		/// Language ID is set to Lithuanian.
		/// </summary>
		public static readonly int wdLithuanian = 0x00000427;

		/// <summary>
		/// Language ID is set to Macedonian FYROM.
		/// </summary>
		public static readonly int wdMacedonianFYROM = 0x0000042f;

		/// <summary>
		/// Language ID is set to Malaysian.
		/// </summary>
		public static readonly int wdMalaysian = 0x0000043e;

		/// <summary>
		/// Language ID is set to Malay Brunei Darussalam.
		/// </summary>
		public static readonly int wdMalayBruneiDarussalam = 0x0000083e;

		/// <summary>
		/// Language ID is set to Malayalam.
		/// </summary>
		public static readonly int wdMalayalam = 0x0000044c;

		/// <summary>
		/// Language ID is set to Maltese.
		/// </summary>
		public static readonly int wdMaltese = 0x0000043a;

		/// <summary>
		/// Language ID is set to Manipuri.
		/// </summary>
		public static readonly int wdManipuri = 0x00000458;

		/// <summary>
		/// Language ID is set to Marathi.
		/// </summary>
		public static readonly int wdMarathi = 0x0000044e;

		/// <summary>
		/// Language ID is set to Mongolian.
		/// </summary>
		public static readonly int wdMongolian = 0x00000450;

		/// <summary>
		/// Language ID is set to Nepali.
		/// </summary>
		public static readonly int wdNepali = 0x00000461;

		/// <summary>
		/// Language ID is set to Norwegian Bokmol.
		/// </summary>
		public static readonly int wdNorwegianBokmol = 0x00000414;

		/// <summary>
		/// Language ID is set to Norwegian Nynorsk.
		/// </summary>
		public static readonly int wdNorwegianNynorsk = 0x00000814;

		/// <summary>
		/// Language ID is set to Oriya.
		/// </summary>
		public static readonly int wdOriya = 0x00000448;

		/// <summary>
		/// Language ID is set to Oromo.
		/// </summary>
		public static readonly int wdOromo = 0x00000472;

		/// <summary>
		/// Language ID is set to Pashto.
		/// </summary>
		public static readonly int wdPashto = 0x00000463;

		/// <summary>
		/// Language ID is set to Polish.
		/// </summary>
		public static readonly int wdPolish = 0x00000415;

		/// <summary>
		/// Language ID is set to Portuguese Brazil.
		/// </summary>
		public static readonly int wdPortugueseBrazil = 0x00000416;

		/// <summary>
		/// Language ID is set to Portuguese.
		/// </summary>
		public static readonly int wdPortuguese = 0x00000816;

		/// <summary>
		/// Language ID is set to Punjabi.
		/// </summary>
		public static readonly int wdPunjabi = 0x00000446;

		/// <summary>
		/// Language ID is set to Rhaeto Romanic.
		/// </summary>
		public static readonly int wdRhaetoRomanic = 0x00000417;

		/// <summary>
		/// Language ID is set to Romanian Moldova.
		/// </summary>
		public static readonly int wdRomanianMoldova = 0x00000818;

		/// <summary>
		/// Language ID is set to Romanian.
		/// </summary>
		public static readonly int wdRomanian = 0x00000418;

		/// <summary>
		/// Language ID is set to Russian Moldova.
		/// </summary>
		public static readonly int wdRussianMoldova = 0x00000819;

		/// <summary>
		/// Language ID is set to Russian.
		/// </summary>
		public static readonly int wdRussian = 0x00000419;

		/// <summary>
		/// Language ID is set to Sami Lappish.
		/// </summary>
		public static readonly int wdSamiLappish = 0x0000043b;

		/// <summary>
		/// Language ID is set to Sanskrit.
		/// </summary>
		public static readonly int wdSanskrit = 0x0000044f;

		/// <summary>
		/// Language ID is set to Serbian Cyrillic.
		/// </summary>
		public static readonly int wdSerbianCyrillic = 0x00000c1a;

		/// <summary>
		/// Language ID is set to Serbian Latin.
		/// </summary>
		public static readonly int wdSerbianLatin = 0x0000081a;

		/// <summary>
		/// Language ID is set to Sinhalese.
		/// </summary>
		public static readonly int wdSinhalese = 0x0000045b;

		/// <summary>
		/// Language ID is set to Sindhi.
		/// </summary>
		public static readonly int wdSindhi = 0x00000459;

		/// <summary>
		/// Language ID is set to Sindhi Pakistan.
		/// </summary>
		public static readonly int wdSindhiPakistan = 0x00000859;

		/// <summary>
		/// Language ID is set to Slovak.
		/// </summary>
		public static readonly int wdSlovak = 0x0000041b;

		/// <summary>
		/// Language ID is set to Slovenian.
		/// </summary>
		public static readonly int wdSlovenian = 0x00000424;

		/// <summary>
		/// Language ID is set to Somali.
		/// </summary>
		public static readonly int wdSomali = 0x00000477;

		/// <summary>
		/// Language ID is set to Sorbian.
		/// </summary>
		public static readonly int wdSorbian = 0x0000042e;

		/// <summary>
		/// Language ID is set to Spanish Argentina.
		/// </summary>
		public static readonly int wdSpanishArgentina = 0x00002c0a;

		/// <summary>
		/// Language ID is set to Spanish Bolivia.
		/// </summary>
		public static readonly int wdSpanishBolivia = 0x0000400a;

		/// <summary>
		/// Language ID is set to Spanish Chile.
		/// </summary>
		public static readonly int wdSpanishChile = 0x0000340a;

		/// <summary>
		/// Language ID is set to Spanish Colombia.
		/// </summary>
		public static readonly int wdSpanishColombia = 0x0000240a;

		/// <summary>
		/// Language ID is set to Spanish Costa Rica.
		/// </summary>
		public static readonly int wdSpanishCostaRica = 0x0000140a;

		/// <summary>
		/// Language ID is set to Spanish Dominican Republic.
		/// </summary>
		public static readonly int wdSpanishDominicanRepublic = 0x00001c0a;

		/// <summary>
		/// Language ID is set to Spanish Ecuador.
		/// </summary>
		public static readonly int wdSpanishEcuador = 0x0000300a;

		/// <summary>
		/// Language ID is set to Spanish El Salvador.
		/// </summary>
		public static readonly int wdSpanishElSalvador = 0x0000440a;

		/// <summary>
		/// Language ID is set to Spanish Guatemala.
		/// </summary>
		public static readonly int wdSpanishGuatemala = 0x0000100a;

		/// <summary>
		/// Language ID is set to Spanish Honduras.
		/// </summary>
		public static readonly int wdSpanishHonduras = 0x0000480a;

		/// <summary>
		/// Language ID is set to Spanish Mexico.
		/// </summary>
		public static readonly int wdMexicanSpanish = 0x0000080a;

		/// <summary>
		/// Language ID is set to Spanish Nicaragua.
		/// </summary>
		public static readonly int wdSpanishNicaragua = 0x00004c0a;

		/// <summary>
		/// Language ID is set to Spanish Panama.
		/// </summary>
		public static readonly int wdSpanishPanama = 0x0000180a;

		/// <summary>
		/// Language ID is set to Spanish Paraguay.
		/// </summary>
		public static readonly int wdSpanishParaguay = 0x00003c0a;

		/// <summary>
		/// Language ID is set to Spanish Peru.
		/// </summary>
		public static readonly int wdSpanishPeru = 0x0000280a;

		/// <summary>
		/// Language ID is set to Spanish Puerto Rico.
		/// </summary>
		public static readonly int wdSpanishPuertoRico = 0x0000500a;

		/// <summary>
		/// Language ID is set to Spanish Modern Sort.
		/// </summary>
		public static readonly int wdSpanishModernSort = 0x00000c0a;

		/// <summary>
		/// Language ID is set to Spanish.
		/// </summary>
		public static readonly int wdSpanish = 0x0000040a;

		/// <summary>
		/// Language ID is set to Spanish Uruguay.
		/// </summary>
		public static readonly int wdSpanishUruguay = 0x0000380a;

		/// <summary>
		/// Language ID is set to Spanish Venezuela.
		/// </summary>
		public static readonly int wdSpanishVenezuela = 0x0000200a;

		/// <summary>
		/// Language ID is set to Sesotho.
		/// </summary>
		public static readonly int wdSesotho = 0x00000430;

		/// <summary>
		/// Language ID is set to Sutu.
		/// </summary>
		public static readonly int wdSutu = 0x00000430;

		/// <summary>
		/// Language ID is set to Swahili.
		/// </summary>
		public static readonly int wdSwahili = 0x00000441;

		/// <summary>
		/// Language ID is set to Swedish Finland.
		/// </summary>
		public static readonly int wdSwedishFinland = 0x0000081d;

		/// <summary>
		/// Language ID is set to Swedish.
		/// </summary>
		public static readonly int wdSwedish = 0x0000041d;

		/// <summary>
		/// Language ID is set to Syriac.
		/// </summary>
		public static readonly int wdSyriac = 0x0000045a;

		/// <summary>
		/// Language ID is set to Tajik.
		/// </summary>
		public static readonly int wdTajik = 0x00000428;

		/// <summary>
		/// Language ID is set to Tamazight.
		/// </summary>
		public static readonly int wdTamazight = 0x0000045f;

		/// <summary>
		/// Language ID is set to Tamazight Latin.
		/// </summary>
		public static readonly int wdTamazightLatin = 0x0000085f;

		/// <summary>
		/// Language ID is set to Tamil.
		/// </summary>
		public static readonly int wdTamil = 0x00000449;

		/// <summary>
		/// Language ID is set to Tatar.
		/// </summary>
		public static readonly int wdTatar = 0x00000444;

		/// <summary>
		/// Language ID is set to Telugu.
		/// </summary>
		public static readonly int wdTelugu = 0x0000044a;

		/// <summary>
		/// Language ID is set to Thai.
		/// </summary>
		public static readonly int wdThai = 0x0000041e;

		/// <summary>
		/// Language ID is set to Tibetan.
		/// </summary>
		public static readonly int wdTibetan = 0x00000451;

		/// <summary>
		/// Language ID is set to Tigrigna Ethiopic.
		/// </summary>
		public static readonly int wdTigrignaEthiopic = 0x00000473;

		/// <summary>
		/// Language ID is set to Tigrigna Eritrea.
		/// </summary>
		public static readonly int wdTigrignaEritrea = 0x00000873;

		/// <summary>
		/// Language ID is set to Tsonga.
		/// </summary>
		public static readonly int wdTsonga = 0x00000431;

		/// <summary>
		/// Language ID is set to Tswana.
		/// </summary>
		public static readonly int wdTswana = 0x00000432;

		/// <summary>
		/// Language ID is set to Turkish.
		/// </summary>
		public static readonly int wdTurkish = 0x0000041f;

		/// <summary>
		/// Language ID is set to Turkmen.
		/// </summary>
		public static readonly int wdTurkmen = 0x00000442;

		/// <summary>
		/// Language ID is set to Ukrainian.
		/// </summary>
		public static readonly int wdUkrainian = 0x00000422;

		/// <summary>
		/// Language ID is set to Urdu.
		/// </summary>
		public static readonly int wdUrdu = 0x00000420;

		/// <summary>
		/// Language ID is set to Uzbek Cyrillic.
		/// </summary>
		public static readonly int wdUzbekCyrillic = 0x00000843;

		/// <summary>
		/// Language ID is set to Uzbek Latin.
		/// </summary>
		public static readonly int wdUzbekLatin = 0x00000443;

		/// <summary>
		/// Language ID is set to Venda.
		/// </summary>
		public static readonly int wdVenda = 0x00000433;

		/// <summary>
		/// Language ID is set to Vietnamese.
		/// </summary>
		public static readonly int wdVietnamese = 0x0000042a;

		/// <summary>
		/// Language ID is set to Welsh.
		/// </summary>
		public static readonly int wdWelsh = 0x00000452;

		/// <summary>
		/// Language ID is set to Xhosa.
		/// </summary>
		public static readonly int wdXhosa = 0x00000434;

		/// <summary>
		/// Language ID is set to Yi.
		/// </summary>
		public static readonly int wdYi = 0x00000478;

		/// <summary>
		/// Language ID is set to Yiddish.
		/// </summary>
		public static readonly int wdYiddish = 0x0000043d;

		/// <summary>
		/// Language ID is set to Yoruba.
		/// </summary>
		public static readonly int wdYoruba = 0x0000046a;

		/// <summary>
		/// Language ID is set to Zulu.
		/// </summary>
		public static readonly int wdZulu = 0x00000435;
	}
}
