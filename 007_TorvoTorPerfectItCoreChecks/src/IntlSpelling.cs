/*
 * Finds words in InputText that occur in two competing spelling forms, or that break a house
 * style, and builds result tables from them. GetInitialList runs up to three case-insensitive
 * regex passes. The first sorts each distinct candidate word into a classification by which
 * capture group matched, and derives the word's counterpart form. The second matches the collected
 * stems, the house-style find/replace rows and the style settings against the text to see which
 * forms really occur. The third counts each form and returns the tables through its ref
 * parameters, with GetVariantPattern supplying the per-classification pattern tails. WrapOldResult
 * reads the same table layout back into an Issue, and GetFixString and GetResultSummaryString then
 * work from the roots and counts it sets.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Intl = TorvoTor.PerfectIt.DataTypes.Intl;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.Core.AdjustArrays;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;
using TorvoTor.Utilities;
using TorvoTor.Utilities.Regex;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Spelling-variant check built on PerfectItTest. GetInitialList does all the scanning, and the
    /// other overrides turn one stored result into summary, button and replacement text.
    /// </summary>
    public class IntlSpelling: PerfectItTest
    {
        /// <summary>
        /// Registers the check under CheckTypes.IntlSpelling. The class declares no fields of its
        /// own, so GetInitialList works only from its parameters and from base members such as
        /// StyleData, InputText and UpdateProgress.
        /// </summary>
        public IntlSpelling() : base(Configuration.CheckTypes.IntlSpelling) { }

        /// <summary>
        /// Returns the constant 1, whatever the input or style data.
        /// </summary>
        public override int MinSpellingVariations
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Scans InputText and returns the last regex it built: the third-pass pattern, an empty
        /// string when the third pass is skipped, or the short second-pass pattern when the second
        /// pass is skipped. When the second pass runs, arrString and arrInt are replaced by the new
        /// tables, which may be null. Otherwise arrString is left alone and arrInt must already be
        /// allocated, because its first two columns are zeroed in place. spellingService is
        /// consulted only for capitalised words caught by a house-style setting.
        /// </summary>
        public string GetInitialList(ISpellingService spellingService, ref string[,] arrString, ref int[,] arrInt)
        {
            string arrayList = null;
            bool bespokeSettingsExist;
            bespokeSettingsExist = false;
            // With no StyleData the method behaves as if no house style exists. Every later
            // StyleData access sits behind bespokeSettingsExist, behind an explicit null test, or
            // behind rows that only exist when a house style does.
            if (StyleData != null)
            {
                bespokeSettingsExist = StyleData.BespokeExists;
            }
            // Per-classification house-style settings, indexed by the classification number k used
            // throughout (1 to 14). Only indexes 1 to 6 are ever written here. A value of 0 means
            // no preference, while 1 or 2 names the column of arrChecks that holds the preferred
            // form. The extra and ignore arrays hold the text from settings columns 2 and 6 for
            // the same indexes.
            int[] spellingSettings = new int[15];
            string[] spellingSettingsExtra = new string[15];
            string[] spellingSettingsIgnore = new string[15];
            if (bespokeSettingsExist == true)
            {
                bool initValues;
                initValues = false;
                // First checks that at least one named settings row carries a value other than the
                // literal "0". If none does, every setting stays zero and classifications 1 to 6
                // behave as with no style, although FindReplace rows and exclusions still apply.
                for (int i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
                {
                    if (string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 0)) == false)
                    {
                        if (StyleData.Settings.ElementAtOrDefault(i, 1) != "0")
                        {
                            initValues = true;
                            break;
                        }
                    }
                }
                if (initValues == true)
                {
                    PunctuationSigns punctStyles = new PunctuationSigns();
                    // Rows are matched by their column-0 name against the two descriptions for
                    // this check. The first description governs classifications 1 to 4 together
                    // and the second governs 5 and 6, so one value switches a whole group. A row
                    // matching neither description is ignored, and when several rows match the
                    // same one, the last row's value wins.
                    string[] descriptions = punctStyles.BespokeStyleDescriptions(CheckId.IntlSpelling);
                    for (int i = 0; i <= StyleData.Settings.GetUpperBound(0); i++)
                    {
                        if (string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 0)) == false)
                        {
                            if (descriptions[0] == StyleData.Settings.ElementAtOrDefault(i, 0))
                            {
                                // Convert.ToInt32 turns a null cell into 0 but throws
                                // FormatException on non-numeric text, so column 1 of a matching
                                // row must hold an integer. Only 0, 1 and 2 fit the later
                                // arrChecks lookups; a value of 3 or more would index past that
                                // array's three columns.
                                spellingSettings[1] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                spellingSettings[2] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                spellingSettings[3] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                spellingSettings[4] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                // Column 2 is copied only when non-empty, so an empty cell keeps
                                // whatever an earlier matching row supplied.
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 2)))
                                {
                                    spellingSettingsExtra[1] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    spellingSettingsExtra[2] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    spellingSettingsExtra[3] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    spellingSettingsExtra[4] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                }
                                // Column 6 follows the same rule. These values end up in string
                                // column 7 of the results for words this group flags.
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 6)))
                                {
                                    spellingSettingsIgnore[1] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    spellingSettingsIgnore[2] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    spellingSettingsIgnore[3] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    spellingSettingsIgnore[4] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                }
                            }
                            else if (descriptions[1] == StyleData.Settings.ElementAtOrDefault(i, 0))
                            {
                                // The second group gets the same value, extra text and ignore
                                // text, applied to classifications 5 and 6 only.
                                spellingSettings[5] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                spellingSettings[6] = System.Convert.ToInt32(StyleData.Settings.ElementAtOrDefault(i, 1));
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 2)))
                                {
                                    spellingSettingsExtra[5] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                    spellingSettingsExtra[6] = StyleData.Settings.ElementAtOrDefault(i, 2);
                                }
                                if (!string.IsNullOrEmpty(StyleData.Settings.ElementAtOrDefault(i, 6)))
                                {
                                    spellingSettingsIgnore[5] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                    spellingSettingsIgnore[6] = StyleData.Settings.ElementAtOrDefault(i, 6);
                                }
                            }
                        }
                    }
                }
            }
            string exclude;
            // exclude is a Delimiter-separated list that starts from the built-in ignore list,
            // with house-style exclusions appended in upper case. Lookups below wrap a word in
            // Delimiter on both sides, so an entry is found only when delimiters bound it.
            exclude = IgnoreLists.ErReWordsToIgnore.ToLegacyList(Constants.Delimiter[0]);
            if (StyleData != null && string.IsNullOrEmpty(StyleData.Exclude) == false)
            {
                exclude = exclude + StyleData.Exclude.ToUpper();
                // Upper-cases the Delimiter+Caret pair so it matches the upper-cased list, then
                // collapses each such pair to a bare Delimiter. This keeps a Caret that follows a
                // delimiter out of the next entry.
                exclude = exclude.Replace((Constants.Delimiter + Constants.Caret).ToUpper(), Constants.Delimiter);
            }
            // Four fixed word lists used to build two alternation groups and two lookup tables.
            // Entries are separated by semicolons, except in pascal, which uses commas. The first
            // two lists are paired by position into hyphenPairs, and idious is paired with pascal
            // into pascalSettings. In both tables column 1 holds the form matched and column 0 the
            // form returned.
            string addAndHyphen;
            string addAndOrHyphen;
            string pascal;
            string idious;
            addAndHyphen = "KAP17QF0ZEPJGV2Z;UFIWU97XC9F05SRP;YVX3MP57W3SA4DHX;NCKIP0OH0TK5GZXH;B7WF366CBATTZL9F;UXFQLJ67I2OS8T1C;W0U06J8FBKMKDJ2E;6NE847SHDXXM908D;8R4N139O0YOE2HPZ;V9AQ40HWUPZU2CZS;OO4I0X47VMMZVE3D;7QV3IM9LR4L4USIG;EZD8WQB4G0DYR4F2;LLXC5G20AI9N6VFF;HVQW0GNK19I9UZL3;6IQ8BLLFYFOHAX6A;OB87MLIAND2KWFXN;E2M8QWVI0GHKMBR9;5AG1IHY8KG5OSGNQ;6BDMMYSXO67AKP7Y;X5PG6C6NUERP2AB9;7LPI554IPWBJH144;NP8KBH0H56G6J5WZ;RE7137C52X4NJQHQ;P2GBRZN0JT1MACCQ;L6ZH6X1LO6CE68RZ;448QCI4UWEVQEZMA;Z8YMOJ2AMWQ9WPK3;1H0CU61CSOZTYHYX";
            addAndOrHyphen = "L3Z5GF5E9SG5W8L4;V0MV5T1F5CARJB0H;MQ4Q5A3BV194K017;XKO1LJLYH1M03PXE;SJQA5MFO0J1C0NBP;H8RBN4GVSFSXTXCX;CKN9WX07KXX2M860;JRVAEI76A9CHT8BN;4XB982MA81HOZ8TO;DM4LZCUHL5R078BN;VRBC0OBRG3KMH5LS;GAF61QYXV4TUCORZ;MNHCKV0KDEXXZ7DB;VJVWEZRXAB4JGH7M;I4O3JLTDOEN7IEWJ;EK2RG21ZM3N2K0BI;9GS2JD4KWU605QUB;2E7EWTLRIZAZ8Q0B;0U0KPML6R64VVJXT;SV93QN1ME2MQM078;OM0C9K74KL2682GL;RGPBD2N874FLKU8P;7KXFDATQVK2LUGLS";
            idious = "HZJZ1EX6L4J88KTC;ZBE60KG6J1LI9N1R;B0I80567G15N0MSK;E1Q72X7GX4K4KD65;R3UWI6ICMTEBN2DX;TZIPIW3F1MRK3BR2;SNN142P53HJ2SCL0;R6UY1OQFQ62UI8DH;Q1VTPBDSBOJ3S146;NA14NH7LE01DS7IC;PH8XBC67NU7M0IWK;DZ4I9NL38QKU8ZHT;D273HV0S9N282LGD;0K7NQ3FXBPSGI1GR;GF775YUC0WB0FKVG;G54NK8HZP2926221;IJOGN9PZ19RO7HQK;KE1292KF7LZ1X18T;0CDAA5KVC9BD9NW3;E5T064EKBYKDCAW9;055KXV6EZIARODXY;P96AVLK9W46CV372;MOR1249UA7HMJPC0;Y3KPU8K9F8UJHJ6C;4ICU3BN64B4H80VY;CW5G351M789NW9CV;0TTY8E9D2Q1H871R;HM0JP5NHJJGKM8JL;Y49JVBG66BK0O439;V7M3ADW49AAGAQQ2;XXSXIQB3U6P2UHX6;A296Y79O03H53X50;12G714ADT8EX,BX,BE1ZQM992332HF,WD,BD,BZ,UN,UD,KD,SAH38S4IRP0SAW3RSI2TXXZ1YA59AA51M OS1IL51MTG,L"
                + "D,LU1ZCAL9YX5L3L7MHTJBXUX41AX16R7,X2,X7,SJ0L43H64P9J4DJ,Y,1,F1S62972I36FPX6R7,Q6,X6,QSJ9BQ5C1,G,7YB30YI5MWCP,P,W1WDJTY,FM9WV51ZECZF36R7,G6,F6 SA40C1C3XA2XGL1KB66G85OT3CXF7CAH LG,GEQW5LLE1KBO,O,Q,RC3LR6H4XO164P1X3FKM;8B4MDMA01MWF4O01L7Z0QWEWD14X3FKM;2QX0PFGLXHV9FIF8,EDANO6BKNZQ10T1X2FKM;7DDOTBU01M4B78RDGR8MGT5AFU8DCP39YY7D812CS8Y9G4A13EWDQ292I8205510T1X2FKM;DHC5F1S9O6XF7WKHF1PGRJF,EDNN3LNN9Q827X4KJH2,HF,DHM69FHWB2LIMAVU8DIXOAOT31PRHEFD1,DPXMJ73EDU"
                + "Z17BO9WW22Y3YTHB10F,MM2X9411B3GXHKQIACEFB,ICXNR20WTKZ4UHEF1,18R4OS9EOXP91XMGF11TZWA07W1GO8DE6X9MTDFCEP;FCGVUZJD5SR6685V76,30873,TEFU0GOO7089HVB5MDCCCM6V91DBZOOX9JXGSKTN92JBUR62436IE18V29V9ZJ539ELH"
                + "REHP166FU179XG17A013302DFIOTZT46920RZJMX2121,LA69M2C34C2461BM8R91Z6NG2737CQXBA0I727CI0"
                + "58WGG10LD9JA;GVI7MG6V72A1JSXOEVDCSGV99I7G904IF,1E2L61DF6RK8X3SS102,YC;2K7R5JX453XF16,7MSBAP50402E7RW,468OBLHK7RE"
                + "1,HK7ABI5,7VLI2E69U0WQPFUDP,671,329KSKW01HTDWUG,KIB,13C501A497020VOX1JRS;NTWLV72EI35A38;56I9MFL"
                + ",CBO91R;6B7P1IT2GE2;0QHBWM4KX7B51IBH,26400,2T11LH73867GIY6I0G9SE93OZXRE,3CEJI28BH9I981;FOBW,G8,K"
                + "I104,7FYXPAXVL4S5,P4,323JZJL7WOD,4BB;FCOBOB3E26AR32XV,2,2QPYDLNU;RVX8FSB0HW;NR3L1KVKH2UKZ53S83H306"
                + "UAZ7UC002BKRN475IN0ZG086OS0,IY,92C03,31KFGFN3LR4F251J7322LQ3FFS4P2536GG7R98S'1EEX82FASCXLG,H2B0R31BR"
                + "6F,RCV7919FZIXFF,0FOWMB;46SOL;7Q333YTAKI7S73UQ1Y69B5356V6LW7O86Z51,2M3,O5KCP34NEV0E99MOU7TWU4O5KCP8"
                + "3C5,TWU;41807J8K87,CP540YAC2;530A2PI302PPBBN,V2,U7B5CA,UE4FA4M,N30X9X1X8R29IOGX86S0K,1OXH24YWP0WD6,A23"
                + "841L3629305JV613618BS3BZZB3713LFW8;D3Q1LF882WC0W10AQZ6TKRC3,V2,U2UD2RGB26L7FP1866ER02MJTR3A751DU96HJD"
                + "ONJ6D12EQR74O4R9K,JABEDRHIXNV2D0J4HR0G500GM2U104CLK2L08SL7578055DP0Q2,99BQOCG10P84LON7LHHU1J9SE824I2K272"
                + "2QO03T2036O66266PWNGP4434CW022WEP0Z0Y760:3CS029IUE0,A2N9K1V02H289YTQA00QRG0JH745XQU5E6Q,M60CHM028CH9,2Z,L"
                + "6H20K,26W,O6JJ9MF7U57UTVYLVD64,348TZ3A6S3OVFCN8BZLNJQN2G2C13U7V16;C786A1G96;539536S0ZKGN,8AW3M16U9L9OGJ9X98,WY"
                + "BK091508KFH897LC2,BK0Q68L7067,A33IO34H35T50O7C8KNX3Q9LQH;MJA687Y25906P32563V228FP61,EE30RK1994IW7,STPKU21DM32119,T"
                + "H,YC3TFA46G0,B39738F9O4TVN2,JUIX1K12B;06Q40;12WSSKP,GD;I8900VW4LD8KXXLCR7YNFMXOOD;CD;D87FCC2XTO4LSZZ;E01YI;MLB517TA"
                + "T3M961N78W;PD0J6Q6VWDH929AH6ET52;U042593V41Q18MG5Y0DAWGU6DS10J9VILA3OWD8O33142NN46VHP99X4UPT;BV;T0,OYH9;4MO;YLJ22WUJ"
                + "CS4347P;295AV3I2SV79N3,03J3R14;V7G3U;96UR0YE;D6LC7A4,SH7ENYD1,DLH3FV;SFV;0FK6,R916;N39VVM7R;NU5UZ6027M9RO2PGC06P;623Z"
                + "PF0ZT37T04VB1L57;S2H87YYALT2X8;BU2C3BP9LD,3BGYX317-U34S3B,BTF60U3,CT47SAJK8,BKP38K,0F0T90409,0N38DC4CZC40K91W;9N,VV1"
                + "21;VT31U1V537S1-J1;JSRT1-1,LU31S1,V1-U1VS1-U1,V021RU318P382S1-U2N2PBWK0C1-60J3K2F48B3016M81M38FX00D66665717424739R4K7W"
                + "B720GG9UN1J9QB1050DZ04YH473I9LSLIXDZZQ04K35G0,RF6CI96O1GI,AVOVRFCA4P4PXY9W23W1XDFM8V2SY254L38PR11Z192129N21CWA23S79C"
                + "RHF8Q8PR20X21B47WG94S6X740Z2ZM0G9J9RER9S9ELP75303020932V6IU4206BKZ62N9381ZG150F293FOV23963B03R24609P10237J41F9Y011Y5VE"
                + "HS46YL41JG9RR8Y0WN62V4GI32QBLXO15;EB9014L8N1S64Q5TH84BSIWF7PV2,T621S3UNJ8V8JN8YIU71E30A1X8P340V1;QE34NHDIGZ;200V118D"
                + "OJKWV,20D0T21,208T20,537UUJM1MW0V9157LNN82;XBY78,T1IIFO028T0NPOX60391W0PVR;080R916N4BHO04AU89X2480SHGMK86ZR8,6Y81Z93"
                + "2K;RZB3QKU7R18OK7AMG,41HO15V9VWONLTQ2-AE0B56HWZWMB2QH;8PF,Q54QH02SHC6T2XS2O5H50ZL2QE3C13208HL83LG;O25A1W035E,44E13NM"
                + "0,G9XW1-U92BPR70MATP6CIP00VB5209E,001EB8/3999-022-9,154PYEBL82E2M251G167KK9YDGOL0RYSGC8W7S7J5K8,F0CCPI9VGCO718-9637A,"
                + "F013F05IN02B1QU9UGL39G8TBG3T49y,62HY35Q4371B8P94585A79WJ2SYSVJ1B47RNJDSLWXY,H7A0ISSM,95F9IUMCJFUI,FW9IU6,E915B4KKWVK"
                + "G8Y2A10N3J8AKJ94TO9WYZ321C,S06K1J0KN9JK7C6VU9,TGKQ089GF0389W2H442067JQ4NMI7BN636,TLECL73T0B2OLRY9195597B,LL9AQNW27FF"
                + "NV,AT,9230E4FJ0USQ48,NG890DTO87CBH4DY88Q5,690125McC;2G72;1VQ0W0S4561023P4X60E,FZ62824;BI43A89OR7JF28T,STN2NLQCKN2;"
                + "PPP89T8VW71,04;GA1N1NSMO903;8U216MIH3I9601331;CRNEGAXIM29IYS029G;PAD,736I14V7533K947,MOR8V;AD,OP;JI,IJ21A5107NT1A8"
                + "W8Y46XC;XOK,WK1;2IDQNM70,EICB6172WH06R33WDA29;K4TX5Q485TQ38SX0JF4I2I,9YNH80SDG78E31X2Z52F5O9Z10921C01J34D7ZBT04T"
                + "1YLH3J28691HWIC2E61;541,PB2P90A61,NVN839C;20OQ9QT14ZO1YXZ08518I98V2H9GCI0Q899SL05301NA29SWE162K8E14HP192WAI99A20T.3"
                + "00330E26D2C6AB11LB20D9I1KBT1883C07AVF15669E7,49EQBEK98NG79L5457,918CD28D882CRM9XRS7SAB6071E9POQW8703CE4WT34579LEI807"
                + "264I62U80N7M984538336J0OFDYDBCR85U18177I81859UTG0307B2P9US32759586I6QZON3356L1K8L37AJ0E692366XNN83H849819100403XW30"
                + "2M38VMH05EPH3ZT82E920B8N488H690DZ18W9ZHN9283UN0OCRETIYCEUZCSI5ZMS80YOK2RH8LH1HMA1ERA2BHPXTE5QQH0NLHI546B240Y89XZ64"
                + "2E2BRR89Z8421OILNRR130B4KD5B9778Z106481;U21Z3SQ48CC88654I475Z16IPI5SA81O02JLET15X79826G3K82L00G0ZO0L069A2M6244F0O09"
                + "CZMBS02SB2100M4YC9MH8279P18I4K36QB338E59 AIS20XPQNL,N328K6981D8PF AB858XSK45IH3CN9N65341X21N030,020S0G78W B1PO7,FU"
                + "PJG20I11D4C197 9150222119VW8C5DQTW280,OQ202DRN6G4 CL KE47K OP52LV0EO5HBU 21D3TN9779CHC09BHP7X01Y0LGU91S295J2C FU 9UF"
                + "BYHQ93C1000 94/1I1 N81I0RT4F 9001X95 SM1W6BXITV4W9997E ;BW2O031G;RBCBEKD0015G YSVIA KHQ"
                + "I01,MV 71C TZVF ERKPI 67CM126280, DS0RD6LE6C0E04I I3N2XQ1JW3K8BC 71,GZ,8,BF,X,ZR516E9NJFCH,80S5"
                + "S041DLIPGKEA,L9NZA2R,2LY0I,WQ2BAC9K6,13F5K,RCSWUPY,J0WS5SXL7RM10NMZM5CAO4D1,KU6T6 GQ 9LJGBM501F"
                + "5XN0URN C,75G,DB4979P6 L5C3X09UZ±D38LKZL,I55ZM 8K3HOH O94,6KB9,0JZUCIOSM,XSVV,12=H,120Y6493UI0Z7"
                + "2L49DPHV04;2BK;KW7BIY,XY82X6QFAQ,DNI7K9K;OV,8OH8AAQF35S2Z;BL7FXQR4SWD=8;4X0Y2S48PH76F124K9;2LX,C"
                + "6NK9H160KCM;OEM19A117M92O3G4304;NBA19915I5426;;HKV5GU1S,RCX7Q43N0CL;PP,M1F55D0QS2P3N;SQ6PSZ88AHI;DT"
                + "H;4THPO5D2D;0A12AU9K45MR01R3K;2CT89WNAB41H62Z3O;NUG92A1,SB07WWL;U;DDA2153RKTOW2LG E N2LG E;MLER1S2N8"
                + "7,8NW9C6;W"
                + "ZKH27IZ6T;9V,V;8W4;YOVN,6VY0A0;FHN76O574,NB91T95I6BI92XWEV;U,W,I8C0,QR5V,FI,UY;GYY1LSE;,8RL1C0G8ZR"
                + ",VD5S;TANH2K,UN1ND3OD0;8LO0ZT571PG,80M2G6XIKFC9M3KL3QYCZMN9D-Y;0NS11O;MMH7O5300G523O;293J,M,ZXMQV0E9"
                + "KP;11,DX72,O01N;U3ADI18,N1;9I03S,Y7PZE9XNO;151THZCU,KL95M91138210M2S;9L5PO60II1Q0I9O1K3OZVLYO,WC9"
                + "!,QPL5WQBQC;GP93,6UP6SQOI;FSV11,OI1TY9P;BJXZD,5SI2E02A9093,S;8S69YFQN9,ORL0SJU8D, SA4A;GU,V57,VQ58Y"
                + "Z;881MQ1;OL83;02OD7TV2MLL21;W162HE246QSJF3R4M034Q 1UPCLP AWSGSUN4WK83EON771GL4G5QSZ8QJQPEQ2MJA2CWBIWM"
                + "C51F098PMJ2E6890XP4T2J3;HDXOA1M023QILRH2B5PWKUX67OPPJ2JJ0O0RLO8AP554DLL90AS98+X1LRWYA35KW52V;A745EM1B"
                + "LM8340C65M0032X2E3NN,8QR5LGV062Q,2ASUFHBR8OOOD,F8EWU8126H083025Q,134272L512I,X4BIS146014BAB,Q80PC6WC89,08"
                + "121IT2;XQT964NG5PN81,PM24J100J512L25O086B0G;67,65,LL3518525KV52V;Q4658IJ68M,29WASO1436;0706UH0I,TCQ51R4HU"
                + "972T,LXY,96BJ,VZ8PB7RM3W59F4952F1,KTIT0UR;K3HTH,P79S2KH,7U29O84H,95E5L5,W4076,P0PPA11JO71,TV0243OS27484,D0"
                + "TPK58KNV2P,K07R8U,PG5,R8U5G1TCJ8L310;383LL056MF;WGF2I40,PG0SYGTD4L ,2WW9 O A I L DA W5YD ;H;TPS9R2;OI;AV9857T8340CP;"
                + "UFC006V,MC9B8E29L9E,EXG42O,IZ30220O,3X0,BV2465RFK0Y;SV,TM,WD0TC1N42,79B80EB14OJ39,4258ZP1PPK1S33;10N2,ZNNAA51O0NPM"
                + "QR,D1HX,DI50I3,605Y2S1;W96GI;3HH1N2RWMR71FB8XY,C1,40B1VGR,OYR,WVQT,Y16O2,8CSM7IN2,NOZ,J6T5,TXX5NY8RV,R2U,V5JR;LSVN7U2"
                + "M4B8W4J5;GO8N4GV0W59G7OW0UH4E19565,2559B72O5244CCE2542EWLN2B799W5KB3;CRC2RF9I22741IU2XNA259R5P,DUF21HVQ8VUM98Y16R41UOY"
                + "GKC4F2CV27002C,YF0HWTAOL2P;2XUE9I0GX8UONEJ8A9Y8TW18IILY;KRPOWVPE94WSZHOQ8H1L6O4A4WP74VOQRKL0994,CBB9SVO8B;FR027349922"
                + "B0OTWR;216R7,1D5NRO7S41UBOD45I0383L6RF1D29NRO5S9QID59I274K81,L,P,86D3H2H2H22D6VUC14,Q0Y8DCY86L630FA11NM65425AJTI32XT"
                + "D934F,H1D8BW73B76W909862H53TK9K5J2I54E,71927GFVH,M3O0OXIHQ254WF3805K;47,115;0710,634,3MRQUNSVZ,24252M;5M87N4718V87JE"
                + "52,5D;41T08O76GK3,M04S;52,23026503W4;42K5,02D49;MO08,06GK;081,RO,33Y7A,374,8,77XT26M,NGS2DMR;AKH5T7DGMQ6353TOG1BLO"
                + "HD;1L7NK53370,52,ML;7JL84N2S,654J5CK8L6E4ACC;MS7Q,08I11ANKWW8I7W80N88,JQV8;23,7X8209I0390SY355K1M077N89HK64V216W5C8"
                + "565792W6X69W0599Z6616X1,4,,NJN7612X9947W7K959I66XRF99JML6;045Z15451098WND1800,048FJD4PI3,GL3QTA9P;D09390MNPE;41VO5J2"
                + "41865,7R23;1,WG6,G8,0894,FES3PFPJ2O341;16T7C9;YW2S921829,68;SZ,08HVW85A5HJLS8E994XZI;VC2;;2FIR,03K4G91LSL332XRMP16F"
                + "T39HYZY7QUK88B1M361;940W87PF2-6;Z43RL69179J,DW4KO;2KON87305P,J4PS;0B4JF67I,32922I77VSK2TBHO80VK2SU31987,HN,AB19I0G,"
                + "UF386XH5,TV7KU\"YWUH23HG5AS9,K56G912;21CRL7231F6,I1K34;291,IH81,8SI327Y,JY36RM,1,YAP0I8493;120I2S5MM,2S5MM;BJ1H92MVY"
                + "BPW,GW7D284J;N3770KHT,KHT877U5,77U5O;RGZ013K,68UYGN,9DDVB3;WA4EI32,72EI;DP4F68NP,71;40HILTG7;OPQVQ,DP08WW725J;546P,5"
                + "B56LK0,SW68D4J2P;401YECU0,DEW5I1,I401Y;4YS31,YS021;85,P0U6T7Q067,17,QX9;81J94,1RZL58R5,VR9LXDZ,H3I2JIR9O,II92H3IR9,E"
                + "8SQW;V8,4NT6TET0;73,1W,018M212,6N89;QR86K,0I0YR3R7M68B,WQ,6UHF,QG0;573,7IG;6246602POZNN9,GTT;9B1PON;251E3YVBYV55GR89I6"
                + "1812,8P9;51V6,,V;1B3QL,A,DWP,SIX1WDM43CN25TV3V,XFG9ZDFM,QLB8B1B3L,ZFDDM;OW88WB71F7I48A;6KQ,95YW4BSZ,5YW4B;;1EAO,0TD"
                + "902VYOBCQ3,YOBC0VD0125QR1,1EA0;80290398320JR87KLLL8,5115NP1W2,OV4VQK;N3NF2,MD3PIIOZ0;JO8O,RR0D2;ES,89Q4AR1Q1;1603V"
                + "3349A60VRQ;4P0G11NP,N51GGLIS8Z5LLA8;G69512NR176TTRB3;1BBM49GXJ1B9B0ARA"
                + ";1Q,PW2B61,QBER81,1Q3B1B1,PWGGR4[16987BQ;036FKKPF8VTR2D,S7F0280,PRMJM1,L65LI,5MF,91,01TQ2PVMRH0XU7H05;8Y45TT93R488"
                + "9,O8V1U6387A9PKHZ7140I1L39A68137;MM7JTLLO;JT5Y,T5X4O;29;8UXT50N80QT,7H999X1W0VR2SQ42BL0760S8W2RA64270NO,TT0M0;SR89"
                + "1,ZYS89,AASW20T7A38X5;HP48YY0G47V;5E,527UWF2C,2C2,P003H;789C,43Z8,OMHP;K0M1LN78;MA609,E0,3,RS2C76PC4R0J77512,G0AAV76"
                + "74,O5;078O49;15169,3794M732347,4E1M23224;7,5FLF0,3M24K71549;BG658,O5;08,,G1SV91D5GVW6W2A7202C2L;BAB20162640T1;QAB75A"
                + "A029U34190Y73;70,UCCB4U79,WC2L00AN;D387562,1,O013R70N,1N9SR;584163,1N694R,96R6N,F084946II205,F3133,O3200442;E962X38,R"
                + "5N,XKE;384R6393210G112,835,11,FFI262HIJ0BA658O0003,8;YKF1311,YFK1131,WW81;77TT110,W803701N,W698;BQ,DLF60TM8S8B60W27F6"
                + "5F8Q6T090N1M01Q4DLL0;O,31A21FD37AD;M4N15P973C883AD71LL60M,O04624FAJ0P5G0R092I7,F1P0M;8X9,614DQDD8;TKZR6QSPO9N;JM896Q"
                + "Q3N377P33;47AG99,47L1L0TK5L0A9270UJJ7;VN6202OH6008JT3058468FBB4F6646;QNQ660,RUUK3112,HOO1MM0C69532O,ED8252Z635,R7W2567"
                + "80930I2A01GK3540,F845BFJ3PW364742870,O3;910NOM,QR06;1T73E,295PPQ1RR;P3562466225305,Z6059R,D720,0FF6Z33EI6639AB,T2804T"
                + "1120206,UF8,OMSU2Z,0M7YY684,E530ZQO3F611A,09E269UD4A804097323E0778068628E6FD5E5K5OP1A0M,EK2B9DG56N94,XN1VU71G75O096H"
                + ",I0D,9F6,60150OG916E6SI88JF;4D2H53F9GF4,B346,OD7CV07J42L562,2AAB0JD381S7F7PCC7]HD7HD;7MTCFO91SBI0K10I11W3MKVXF4W00"
                + "F9O0C26C3,L04S,0RQLPL7O61IICN22HD,CN31USDJ82S5T9F0DN7I13E27959J9IJ;3501A05ZG22000001FNNVN4,Y1EZOK9;Y212003R9I20502929"
                + "96CJ1,Y94ZGER1,M01C1C1OT;ST71XI,DN6DNN1OT62HEH2,CN1OTT688HEH4N03704FR3583,96EY74FB33BF4AC344F9GVTDA7G6DE6CI00B7DF96"
                + "G14SIIU68MA7LN81816DNNH8R1113TN6DNUF2G7CF35595NX7567E529438467Y7688658A5177J9BFO1R,1772GCW64754NOT,46J75HY9XY603670SM"
                + "327970SS6051USJ375N870C0AT5,R0F0014IAEC20000000II801386489GAA18AEFFI1I6J,80SS11306090SS15213,YM1F0S02P0R0O,GJ1K0276K"
                + "900B9A0376251B8KFD2000001BE7A7ADL92V6720I0CE0G7B6BW0PQ49019Z119,E58XO65IN6E90XD02IUDG08CCVOIW60063LQ2B,U22WI66732N44"
                + "E43TQSB17G8T;B2PUE+,I05204E0O5T3I6J4D715A4,4AK0O00C2955M02443,41O30,J;N3E4O4300N3S1536,C645O0JDA1A4C160136666C9U07K2"
                + "0,A604R96564V3,342G39W,IU2680001515TSR0R15001R0007O5280001NN81E285512K2PHF0NS0L05B0UGU22529SX9808066058120D,MA0305,"
                + "6000S5125,MO0B05,UU,R1073009,K9;M2W722142G90K91K91E29W0GEN90000080W,55UEN4C11,5343C13EG98W,YKV0E1322284AN9T080,Q040A"
                + "0F1,UHA21BH2G967772107570K86F0E5JJ252G000011THH5H800G17EDO5AC5ZZ43280880R18IG004400AA000014080E1F91D4A1FT7KB1OR6228R3"
                + "022444452540I88202T7TT2SV8E4MA81A1GG6ZE57591E801E01105084008G2NH60EN8UN3,X2K091VOZ5NS;018E;4600RHV211B15561249F050U0C"
                + "J00846SU8GH332E,6AK2B576W6XP3R2A201B2A68P1211025625CSOS51KM902I009AS37D6CU16,9SI0203GG28BPQ2HT451,686920305757M26I14"
                + "011KW2M2218499SA60TQNA0F2,B0B7OZ280,2C997WI9C48M089A15N3YH08,1F68,F0US7GN06GAS2SU0L502N902SA680022,8DW08088S032B592"
                + "FX23827,S0U4GO107K,S220E9U178UI0S130140N1K22ET9N,HT4407YCGXLN,4W2BFJTW7,M9TVH0H1OZ1700F10014GJ6W6,AA9DQ1I203422TD2EK"
                + "XSPP2722537DA215059UBJC28B850M183OOZ21S2C33851W9L21139587,pF5W2,057WW32046,470850X3,78094202MN1226892441051FF88175VS1"
                + "80209VV0VTQQ92ZT03,ED16S1S06VK52BN035B329A89823817232520YPP506MR04970009007G53615501346U0722441B55NRS512P80T07V0D2T896"
                + "1R760,48I90TT22770514W2GEG247S0AA2BC,THO6B08GZ4;T404380801O0,E0H013200MP11S420R,07065E9A008MNN;2P903E4060A02K18R5E41"
                + "1130V2330SMT1233096510SSX00W160,DGK2H692000705I9O0E6CA68,T1000W79WT25401810K1K02450I154034000043805U25SR7DV2YZ12,L65"
                + "2VWUY3,TX12T7U75S4WB8A1OQ,S60,CW9510TKJ405D0274892D2D005TTW1OOO5HI2B,40X8E36834M0178820M39,7,TAV254BA08SC9F69083,KXI"
                + "TD492102,FOB500S84200053300,GY,B003691205240D4589S035X168111OD,YK5S75O35F2B0L14V30007DNE692624HHC500007S1D,K11F890WIV"
                + "Z3B,H4C,IO0227200P50FQ010001,BT7TRL0WL0W,OM2,KV2X0X182359N06671298702AADSA64104498B4T7U31Z88NPJS8On144SK1ID129Q223F"
                + "TUG8794840000018VB967,1EDE18J0QJ14812KQ069745A1N40RK0CH2LMI008B205B60J50B508FH0W,080082W4706693T5LRHHEFESSM6,M5,3012"
                + "133,96NG51912,16W0417QQAAL193A821NI8422K306186,73R71HSAIE70INSN2C90G;M0IYS720,1,USM2L8BE255G7512RN0M47WVL,87750084W"
                + "E4067HN0FODI9,DD9OI,M0XH5RO,GY;GF1N8AIA424N7028W,S3KO61DW005,B09BOV0205S522B71W8OI,LOPQ210917HVWWGUNPR5VSU0NO1,NJXWT"
                + "2072332603IN8YFW2,EUZ27,ExP0OR0OO2TZXWMK3ZI9OR7640RTZEY,IG22051030061RM1P0VAZ920K5F1AQ,W14LSBR24;O25BB269INM4OYD4DI"
                + "0XMLDR,8300IK2240952MT049071CJ1225N344NM,L112SKQ0261OD8YQTU39ZORMWII8E,DKMV,H1V207565,0F27200Z2OOZ03100,33N60ZZ12,,9"
                + "1ON10W565ZKK01,2KK480M28SF7DL00S0,,F0390XKKRJKK14118BBB4Y23292811Z0I43180803S03E,FEN,VSE00LLL48D31N1822WVT4625R8UG91E"
                + "230M230C12G4W10E60UUUUU02X124723F8500T,L43,IH03RE2437SVD872R1O0041BB12682CK7560P28T0XB200V8W52HNK5NMN89,X80000707I5"
                + "066I00V,LP3U5,78666VD87218X5D61,99P,1731U034BA601,118878547V68N,ON,N16542N621,8N11P2TT6000102,W009960I18MM8QF08775V1918"
                + "7Q,7KJ4CD9956C1771782NNNF132GV4B7926740G197J5C,BO,40BHRR05EE,RF,S3W34UW,64V810XY3000001S,940856PK216230V0,HN9G2PP3J344"
                + "KE;5K001WVQE119I3,7H0,99FO0QN02WW020W,P6P2P4P7B;FHW,IPI6P3ZZ,RC590H4700148LUZ8V81111T44549K6K007GYP1A5H38822NDA8GJ1"
                + "0S01F50864,70W,9T0J8U2Q4USQ81,35803E71545326,5645W8188FKPP84P0R821103,5471B2FD0QB,TC26T20N026,B5363MZS0+JBW003719250"
                + "VVOG20303,5C7355[E,T072G5912203OC3038L89YJ1B8,C1FH,UT000111187,B292,5M00,U2141510T8G1LNCL9E0AFA71500,A2020000638W99"
                + "E9E,YXBOCBXOB7EEBBB88877822000004912B8699EEB,504,050063G620256615E1,47,VW,4806B6,2219368G323G0555,28000000SSG1P1GG2"
                + "22GG216200001449,J8B,6,O,N,821DMM7FU6301G48B91Q8YKYW,LE5414804F2,128000VW06PS0C82393,81WV;B00000002751G9D4nnpW1O,V8,"
                + "FJ,7U,4NO9130NIK9G99,T4PE3E890G0301U10;026UK900RJTTTRRD8M1WF3K501145,N231YUU976AU500W21NA000800206X1B,6I2S08IF2,251,&"
                + "[$B0?K8C1C2CA92002266B628WCC12CCY1,0921AG1W611HH4C9A6O03V68,O7A21FL207N0KL1CB5YF06OZ3ZZYQ2UF0FF0,YQFW22,22K5R2E0,LL20"
                + "06915B72W84U;8,S,W707220078G12;UV550I1222£3WN,UR901282;P9NVG000114I5465D74710,A7IU2E77581L,NX4,X0,1B1NB1MDMC,MD5J,VV8"
                + "121,9181424EW37802,D9,D42WVDO4NX0F350339I1621T41900,Y51V9,I360098611WTNN760,56";
            pascal = "Amp,Amps,Bhp,Cc,Db,Ed,Eds,Fl,Hz,Vc";
            string preReq;
            preReq = String.Empty;
            // Joins column 0 of every splitPreReq row into one string. A single IndexOf can then
            // rule a word out before the rows are scanned one by one to find which row lists it.
            for (int j = 0; j <= IntlSpellingLists.splitPreReq.GetUpperBound(0); j++)
            {
                preReq = preReq + IntlSpellingLists.splitPreReq[j, 0];
            }
            string[] splitWords;
            splitWords = addAndHyphen.Split(';');
            // One row per entry of the first list. The second list fills column 1 of the same rows
            // by position, so it must not have more entries than the first, or the write throws
            // IndexOutOfRangeException. Rows past its end keep a null column 1, which never equals
            // a matched word.
            string[,] hyphenPairs = new string[splitWords.Length, 2];
            for (int j = 0; j < splitWords.Length; j++)
            {
                hyphenPairs[j, 0] = splitWords[j];
            }
            splitWords = addAndOrHyphen.Split(';');
            // hyphenWords collects only the second list's entries, which are the forms the first
            // pass has to find.
            string[] hyphenWords = new string[splitWords.Length];
            for (int j = 0; j < splitWords.Length; j++)
            {
                hyphenPairs[j, 1] = splitWords[j];
            }
            for (int j = 0; j < splitWords.Length; j++)
            {
                hyphenWords[j] = splitWords[j];
            }
            addAndOrHyphen = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_before_return_1_dash);
            // Replaces addAndOrHyphen with a regex group: the opening text, the entries merged by
            // OptimizeRegex with the trailing '|' trimmed, and the closing text. The same opening
            // and closing pair is reused for pascal and for the per-result alternations built
            // later.
            addAndOrHyphen = addAndOrHyphen + hyphenWords.OptimizeRegex(1, false, false).RemoveLastDelimiter('|') + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Closing);
            splitWords = idious.Split(';');
            // Sized by the idious entries. pascal's comma-separated entries fill column 1 by
            // position, under the same rule as hyphenPairs: pascal must not have more entries than
            // idious.
            string[,] pascalSettings = new string[splitWords.Length, 2];
            for (int j = 0; j < splitWords.Length; j++)
            {
                pascalSettings[j, 0] = splitWords[j];
            }
            splitWords = pascal.Split(',');
            string[] pascalWords = new string[splitWords.Length];
            for (int j = 0; j < splitWords.Length; j++)
            {
                pascalSettings[j, 1] = splitWords[j];
            }
            for (int j = 0; j < splitWords.Length; j++)
            {
                pascalWords[j] = splitWords[j];
            }
            pascal = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_before_return_1_dash);
            // pascal likewise becomes a regex group of its own entries. From here on the variable
            // holds a pattern, not the word list.
            pascal = pascal + pascalWords.OptimizeRegex(1, false, false).RemoveLastDelimiter('|') + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Closing);
            string exclusions;
            exclusions = "";
            string wordString;
            wordString = String.Empty;
            string spelling;
            spelling = String.Empty;
            string spellingString;
            spellingString = String.Empty;
            string upperWord;
            upperWord = String.Empty;
            string[,] possibleResults;
            // Working table for every candidate, grown by 1000 rows whenever it fills. Column 0
            // holds the counterpart or find form, 1 the form seen or the replacement, 3 the
            // classification as text, and 4 the text actually matched in the second pass. Column 5
            // holds extra text (pre-requisite or house-style), 8 holds ignore text, and column 2
            // is only ever cleared.
            possibleResults = new string[3000, 9];
            string initRegex;
            initRegex = String.Empty;
            string fullRegex;
            fullRegex = String.Empty;
            bool wordOK = false;
            int variantCount = 0;
            // Both tables are indexed by classification 1 to 13, leaving row 0 empty. Per
            // classification, arrChecks holds the two text fragments that tell the forms apart, in
            // columns 1 and 2. Only rows 1 to 10 are filled, so rows 11 to 13 stay null.
            string[] arrDescriptions = new string[14];
            string[,] arrChecks = new string[14, 3];
            for (int i = 1; i < 14; i++)
            {
                switch (i)
                {
                    case 1:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description1);
                        break;
                    case 2:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description2);
                        break;
                    case 3:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description3);
                        break;
                    case 4:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description4);
                        break;
                    case 5:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description5);
                        break;
                    case 6:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description6);
                        break;
                    case 7:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description7);
                        break;
                    case 8:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description8);
                        break;
                    case 9:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description9);
                        break;
                    case 10:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description10);
                        break;
                    case 11:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Description11);
                        break;
                    case 12:
                        // Descriptions 12 and 13 are built around the hyphen and pascal groups
                        // made above, so those groups must be finished before this loop runs.
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring14) + addAndOrHyphen + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring12);
                        break;
                    case 13:
                        arrDescriptions[i] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring14) + pascal + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring13);
                        break;
                }
                switch (i)
                {
                    case 1:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check1_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check1_2);
                        break;
                    case 2:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check2_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check2_2);
                        break;
                    case 3:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check3_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check3_2);
                        break;
                    case 4:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check4_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check4_2);
                        break;
                    case 5:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check5_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check5_2);
                        break;
                    case 6:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check6_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check6_2);
                        break;
                    case 7:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check7_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check7_2);
                        break;
                    case 8:
                        // Classifications 8 and 9 store the same text in both columns, so no
                        // Replace between the columns can change a word. Their counterparts come
                        // from capture groups instead.
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check8);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check8);
                        break;
                    case 9:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check9);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check9);
                        break;
                    case 10:
                        arrChecks[i, 1] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check10_1);
                        arrChecks[i, 2] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check10_2);
                        break;
                    default:
                        break;
                }
            }
            int k = 0;
            bool runChecks;
            runChecks = true;
            // Nothing in this method writes spellingSettings[0], so it stays zero, runChecks stays
            // true, and the first pass runs on every call.
            if (spellingSettings[k] != 0)
            {
                runChecks = false;
            }
            if (runChecks)
            {
                // First-pass pattern: the pascal group and the hyphen group are spliced between
                // fixed pattern parts. The capture-group numbers tested below (2 and 4 to 23)
                // refer to this composed pattern, so changing any part can shift them.
                initRegex = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_InitRegex_Part1)
                    + pascal
                    + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_InitRegex_Part1_pattern_closing_ogo)
                    + addAndOrHyphen
                    + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_InitRegex_Part2);
                // Estimates the group count from close parentheses. Split(')') yields one more
                // piece than there are ')' characters, so initMatches is that count plus 2, and
                // Groups[initMatches - 2] is the group numbered by the count. With 25 close
                // parentheses, Split gives 26 pieces, initMatches is 27, and group 25 is read for
                // classification 12.
                int initMatches = initRegex.Split(')').Length + 1;
                MatchCollection mc = Regex.Matches(InputText, initRegex, RegexOptions.IgnoreCase);
                // Calls UpdateProgress once with the text length divided by 5000 (integer
                // division, so 12,000 characters give 2), then once per match inside the loop.
                UpdateProgress(0, InputText.Length / 5000, 30, 0);
                // mustNotBe starts as the excluded words, lower-cased, rewritten to semicolon
                // separators and given a leading semicolon. It grows by each new word, and a word
                // is looked up wrapped in semicolons on both sides.
                string mustNotBe = Constants.Semicolon + exclude.ToLower().Replace(Constants.Delimiter, Constants.Semicolon);
                foreach (Match m in mc)
                {
                    UpdateProgress(1, 0, 0, 0);
                    wordString = m.ToString();
                    upperWord = wordString.ToUpper();
                    bool alreadySeen = false;
                    // Each distinct word is processed once. A word already in mustNotBe is
                    // skipped: it is either excluded or was seen earlier in some capitalisation,
                    // since both sides are lower-cased. Otherwise it is appended for later
                    // matches.
                    if (mustNotBe.IndexOf(Constants.Semicolon + wordString.ToLower() + Constants.Semicolon) > -1)
                    {
                        alreadySeen = true;
                    }
                    else
                    {
                        mustNotBe = mustNotBe + wordString.ToLower() + Constants.Semicolon;
                    }
                    if (alreadySeen == false)
                    {
                        // The first non-empty group in this fixed order decides the classification
                        // k. The order matters when several groups capture in one match. Group 23
                        // selects 13, and 12 is the fallback when none of the listed groups
                        // captured.
                        if (string.IsNullOrEmpty(m.Groups[4].ToString()) == false)
                        {
                            k = 1;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[5].ToString()) == false)
                        {
                            k = 2;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[6].ToString()) == false)
                        {
                            k = 3;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[8].ToString()) == false)
                        {
                            k = 4;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[9].ToString()) == false)
                        {
                            k = 5;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[11].ToString()) == false)
                        {
                            k = 6;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[12].ToString()) == false)
                        {
                            k = 7;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[13].ToString()) == false)
                        {
                            k = 8;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[16].ToString()) == false)
                        {
                            k = 9;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[18].ToString()) == false)
                        {
                            k = 10;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[20].ToString()) == false)
                        {
                            k = 11;
                        }
                        else if (string.IsNullOrEmpty(m.Groups[23].ToString()) == false)
                        {
                            k = 13;
                        }
                        else
                        {
                            k = 12;
                        }
                        switch (k)
                        {
                            // For several classifications the stem in group 2 gets a suffix or
                            // another captured piece to form wordString. Classes 8 and 9 also keep
                            // a captured ending in spellingString for the Replace further down.
                            // Classes 1, 2, 4, 6 and 13 keep the whole matched text.
                            case 3:
                                wordString = m.Groups[2].ToString() + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check3_1);
                                break;
                            case 5:
                                wordString = m.Groups[2].ToString() + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check5_1);
                                break;
                            case 7:
                                wordString = m.Groups[2].ToString() + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check7_1);
                                break;
                            case 8:
                                wordString = m.Groups[2].ToString() + m.Groups[14].ToString();
                                spellingString = m.Groups[15].ToString();
                                break;
                            case 9:
                                wordString = m.Groups[2].ToString() + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case9_Suffix);
                                spellingString = m.Groups[17].ToString();
                                break;
                            case 10:
                                wordString = m.Groups[2].ToString() + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Check10_1);
                                break;
                            case 11:
                                wordString = m.Groups[2].ToString() + m.Groups[21].ToString();
                                break;
                            case 12:
                                string unWantedIZ;
                                // Classification 12 reads the group numbered initMatches - 2 and,
                                // when it captured, drops as many trailing characters as that
                                // group holds. A 12-character match whose group holds 3 characters
                                // keeps its first 9.
                                unWantedIZ = m.Groups[initMatches - 2].ToString();
                                if (string.IsNullOrEmpty(unWantedIZ) == false)
                                {
                                    wordString = wordString.Substring(0, wordString.Length - unWantedIZ.Length);
                                }
                                break;
                        }
                        wordString = wordString.ToLower();
                        // This break leaves the whole foreach, not just this match. An empty word
                        // therefore ends the first pass, and later matches are never classified.
                        if (wordString.Length == 0)
                        {
                            break;
                        }
                        switch (k)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 10:
                                // Classes 1 to 7 and 10 derive the counterpart by replacing the
                                // column-1 fragment with the column-2 fragment wherever it occurs.
                                // String.Replace is case-sensitive, so the fragments must match
                                // the lower-cased word.
                                spelling = wordString.Replace(arrChecks[k, 1], arrChecks[k, 2]);
                                break;
                            case 8:
                                // Class 8 joins the word and its captured ending, then replaces
                                // the From text followed by that ending with the To text. Class 9
                                // does the reverse, so the two classes map onto each other.
                                spelling = (wordString + spellingString).Replace(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case8_From) + spellingString, MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case8_To));
                                break;
                            case 9:
                                spelling = wordString + spellingString;
                                spelling = spelling.Replace(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case8_To) + spellingString, MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case8_From));
                                break;
                            case 11:
                                // Class 11 drops the last two characters and adds a fixed suffix.
                                // A wordString shorter than two characters would make Substring
                                // throw.
                                spelling = wordString.Substring(0, wordString.Length - 2) + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case11_Suffix);
                                break;
                            case 12:
                                // Class 12 looks the lower-cased word up in column 1 of
                                // hyphenPairs and takes column 0 of the first row that equals it.
                                // If no row matches, spelling is not assigned here.
                                for (int d = 0; d < hyphenPairs.GetLength(0); d++)
                                {
                                    if (hyphenPairs[d, 1] == wordString)
                                    {
                                        spelling = hyphenPairs[d, 0];
                                        break;
                                    }
                                }
                                break;
                            case 13:
                                // Class 13 does the same lookup against pascalSettings, with an
                                // exact, case-sensitive comparison.
                                for (int d = 0; d < pascalSettings.GetLength(0); d++)
                                {
                                    if (pascalSettings[d, 1] == wordString)
                                    {
                                        spelling = pascalSettings[d, 0];
                                        break;
                                    }
                                }
                                break;
                        }
                        // For classes 1 to 6, both forms are cut back to a stem ending inside the
                        // distinguishing fragment. initRegex and fullRegex are reused here only as
                        // holders for the two fragments.
                        if (k <= 6)
                        {
                            switch (k)
                            {
                                case 1:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                                case 2:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                                case 3:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                                case 4:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                                case 5:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                                case 6:
                                    initRegex = arrChecks[k, 2];
                                    fullRegex = arrChecks[k, 1];
                                    break;
                            }

                            // Each form keeps everything up to two characters past where its
                            // fragment starts. If the column-1 fragment starts at index 5 of a
                            // 9-letter word, wordString keeps its first 7 characters. When a
                            // fragment is absent, IndexOf gives -1 and only the first character
                            // survives.
                            spelling = spelling.Substring(0, spelling.IndexOf(initRegex) + 2);
                            wordString = wordString.Substring(0, wordString.IndexOf(fullRegex) + 2);
                        }
                        spellingString = spelling.ToUpper();
                        // A candidate is kept only if all three tests pass. Its counterpart must
                        // not contain the fixed excluded text. The counterpart must not already be
                        // listed between delimiters in exclusions. The original match must not be
                        // in exclude, whose house-style entries are still upper case here, so
                        // upperWord is compared.
                        if (spelling.IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Spelling_Excluded)) == -1 && exclusions.IndexOf(Constants.Delimiter + spellingString + Constants.Delimiter) == -1 && exclude.IndexOf(Constants.Delimiter + upperWord + Constants.Delimiter) == -1)
                        {
                            // wordOK is reset to false only when the counterpart itself is not in
                            // exclude. Otherwise it keeps the value left by the previous
                            // candidate.
                            if (exclude.IndexOf(Constants.Delimiter + spellingString + Constants.Delimiter) == -1)
                            {
                                wordOK = false;
                            }
                            // For classes 1 to 4, a handful of specific counterparts are accepted
                            // outright by setting wordOK, which keeps them from being recorded
                            // below. Class 11 does the same for counterparts containing any of
                            // three fragments.
                            if (k < 5)
                            {
                                switch (spellingString)
                                {
                                    case EN.PURPOSED:
                                    case EN.AMOUNTED:
                                    case EN.CONSIDERED:
                                    case EN.COUNTED:
                                    case EN.size:
                                    case EN.RENDERED:
                                        {
                                            wordOK = true;
                                        }
                                        break;
                                }
                            }
                            else if (k == 11)
                            {
                                if (spellingString.IndexOf(EN.INTA) != -1)
                                {
                                    wordOK = true;
                                }
                                else if (spellingString.IndexOf(EN.INVIVE) != -1)
                                {
                                    wordOK = true;
                                }
                                else if(spellingString.IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case11_Ignore)) != -1)
                                {
                                    wordOK = true;
                                }
                            } 
                            // A candidate reaching this point is recorded only when
                            // ContainsNoRegex returns false for the upper-cased counterpart.
                            // Recording appends the counterpart to exclusions, which the test
                            // above searches. It also stores the counterpart, the seen form and k,
                            // and advances variantCount.
                            if (wordOK == false)
                            {
                                wordOK = spellingString.ContainsNoRegex();
                                if (wordOK == false)
                                {
                                    exclusions = exclusions + Constants.Delimiter + spellingString + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Exclusions_Closing);
                                    // Grows the table by 1000 rows just before a write would run
                                    // past its end, so variantCount never exceeds the row count.
                                    if (variantCount == possibleResults.GetLength(0))
                                    {
                                        possibleResults = MultiArrayAdjuster.GrowMultiDStringArray(possibleResults, 1000, 0);
                                    }
                                    possibleResults[variantCount, 0] = spelling;
                                    possibleResults[variantCount, 1] = wordString;
                                    possibleResults[variantCount, 3] = System.Convert.ToString(k);
                                    variantCount = variantCount + 1;
                                }
                            }
                        }
                    }
                }
            }
            int totalOfAll;
            totalOfAll = -1;
            string[] spell;
            string[] spellingWords;
            // Without a house style the arrays hold exactly the variants found. With one they hold
            // at least 3000 rows so find/replace and style rows can be appended after the variants.
            if (bespokeSettingsExist == false)
            {
                spell = new string[variantCount];
                spellingWords = new string[variantCount];
            }
            else
            {
                // totalOfAll becomes the upper bound of FindReplace (-1 when it is empty) and
                // later also counts style-generated rows. The find rows go straight after the
                // variants: with 40 variants and 5 find rows they occupy indexes 40 to 44.
                totalOfAll = StyleData.FindReplace.GetUpperBound(0);
                spell = new string[Math.Max(3000, variantCount + totalOfAll + 1)];
                spellingWords = new string[Math.Max(3000, variantCount + totalOfAll + 1)];
            }
            initRegex = String.Empty;
            int[] spellingInt;
            // spellingInt is at least 3000 long and never shorter than spellingWords, so it can be
            // indexed alongside spellingWords and spell.
            spellingInt = new int[Math.Max(3000, spellingWords.Length)];
            for (int j = 0; j < variantCount; j++)
            {
                // Only rows with a classification are copied. Every row recorded above has one, so
                // the first variantCount slots are filled in order.
                if (string.IsNullOrEmpty(possibleResults[j, 3]) == false)
                {
                    spellingWords[j] = possibleResults[j, 0];
                    spellingInt[j] = System.Convert.ToInt32(possibleResults[j, 3]);
                }
            }
            for (int d = 0; d < variantCount; d++)
            {
                if (spellingInt[d] != 0)
                {
                    // Each variant's counterpart is followed by its classification's position-0
                    // tail from GetVariantPattern. Class 7 has no position-0 text, so its entries
                    // get no tail.
                    spell[d] = possibleResults[d, 0] + GetVariantPattern(spellingInt[d], 0, string.Empty);
                }
            }
            fullRegex = String.Empty;
            if (bespokeSettingsExist == true)
            {
                // Makes room in possibleResults when the find rows written from index variantCount
                // onward would pass its last row.
                if (variantCount + totalOfAll > possibleResults.GetUpperBound(0))
                {
                    possibleResults = MultiArrayAdjuster.GrowMultiDStringArray(possibleResults, 5, totalOfAll);
                }
                for (int d = 0; d <= totalOfAll; d++)
                {
                    // Only non-empty find texts become rows. A row's search pattern is the find
                    // text plus a fixed description suffix, and its key in spellingWords is the
                    // lower-cased find text. Column 3 gets the marker text that later code uses to
                    // tell house-style rows from variants.
                    if (string.IsNullOrEmpty(StyleData.FindReplace.ElementAtOrDefault(d, 0)) == false)
                    {
                        spell[variantCount + d] = StyleData.FindReplace.ElementAtOrDefault(d, 0) + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Bespoke_Description);
                        spellingWords[variantCount + d] = StyleData.FindReplace.ElementAtOrDefault(d, 0)?.ToLower();
                        possibleResults[variantCount + d, 3] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Part1_x_dash);
                    }
                }

                // Variants whose classification has a non-zero setting are blanked, including
                // their spellingWords key, so the second pass cannot attribute a word to them; the
                // style loop handles those classes instead. The bound is inclusive, but slot
                // variantCount holds classification 0, whose setting is never non-zero, so that
                // extra row is not cleared.
                for (int d = 0; d <= variantCount; d++)
                {
                    if (spellingSettings[spellingInt[d]] != 0)
                    {
                        possibleResults[d, 0] = string.Empty;
                        possibleResults[d, 1] = string.Empty;
                        possibleResults[d, 2] = string.Empty;
                        possibleResults[d, 3] = string.Empty;
                        possibleResults[d, 4] = string.Empty;
                        spellingWords[d] = string.Empty;
                    }
                }
                // Each non-zero setting appends its description, minus the first two characters,
                // to fullRegex, followed by a semicolon. Description 1 also gets an
                // initial-capital text. A description shorter than two characters would make
                // Substring throw.
                for (int d = 0; d <= spellingSettings.GetUpperBound(0); d++)
                {
                    if (spellingSettings[d] != 0)
                    {
                        string strTick;
                        strTick = arrDescriptions[d].Substring(2, arrDescriptions[d].Length - 2);
                        if (d == 1)
                        {
                            strTick = strTick + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Initial_Cap);
                        }
                        fullRegex = fullRegex + strTick + Constants.Semicolon;
                        // With value 1, every column-1 fragment of that class in the accumulated
                        // fullRegex becomes its column-2 fragment; value 2 leaves the text as
                        // written. The Replace runs over the whole string built so far, so it also
                        // rewrites descriptions added for earlier indexes.
                        if (spellingSettings[d] == 1)
                        {
                            switch (d)
                            {
                                case 1:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                                case 2:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                                case 3:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                                case 4:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                                case 5:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                                case 6:
                                    fullRegex = fullRegex.Replace(arrChecks[d, 1], arrChecks[d, 2]);
                                    break;
                            }
                        }
                    }
                }
            }
            // Orders the array with SortItRevOneD before joining. .NET alternation takes the first
            // alternative that matches at a position, so this order decides which entry wins when
            // several could match.
            spell = ArrayAdjuster.SortItRevOneD(spell);
            // Second-pass pattern: the fixed start, the style descriptions, every candidate
            // pattern merged by OptimizeRegex, then the closing text.
            initRegex = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Start) + fullRegex;
            initRegex = initRegex + spell.OptimizeRegex(1, false, false)
                .RemoveLastDelimiter('|');
            initRegex = initRegex + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Closing);
            string testWord = String.Empty;
            // From here on, exclude is compared with lower-cased words.
            exclude = exclude.ToLower();
            int resultCount = 0;
            // If the assembled pattern is 4 characters or shorter, the second and third passes are
            // skipped, and the final else branch resets arrInt instead.
            if (initRegex.Length > 4)
            {
                MatchCollection mc = Regex.Matches(InputText, initRegex, RegexOptions.IgnoreCase);
                UpdateProgress(0, InputText.Length / 5000, 10, 0);
                foreach (Match m in mc)
                {
                    UpdateProgress(1, 0, 0, 0);
                    testWord = m.Value.ToString();
                    testWord = testWord.ToLower();
                    if (testWord.Length > 0)
                    {
                        bool perfectMatch, spellingAlreadyOK;
                        perfectMatch = false;
                        spellingAlreadyOK = false;
                        // House-style rows are checked first, from the first find row through
                        // every row appended so far. Rows added by the style loop during earlier
                        // matches fall in this range, because totalOfAll grows as they are added.
                        // A repeated word therefore matches its own appended row exactly, sets
                        // perfectMatch, and is not appended again.
                        if (bespokeSettingsExist == true)
                        {
                            for (int d = variantCount; d <= variantCount + totalOfAll; d++)
                            {
                                if (string.IsNullOrEmpty(spellingWords[d]) == false)
                                {
                                    if (testWord.IndexOf(spellingWords[d]) == 0)
                                    {
                                        // Rows with the marker in column 3 need the whole word to
                                        // equal their key. Other rows in the range accept the key
                                        // as a prefix.
                                        if (possibleResults[d, 3] != MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Part1_x_dash) || testWord == spellingWords[d])
                                        {
                                            possibleResults[d, 4] = m.Value.ToString();
                                            // Only rows that come from FindReplace copy its
                                            // columns: column 0 as the lower-cased find text,
                                            // column 1 as the replacement, 2 into column 5 and 7
                                            // into column 8. Appended style rows lie past
                                            // FindReplace's upper bound, so they keep the values
                                            // set when they were created.
                                            if (d - variantCount <= StyleData.FindReplace.GetUpperBound(0))
                                            {
                                                possibleResults[d, 0] = StyleData.FindReplace.ElementAtOrDefault(d - variantCount, 0)?.ToLower();
                                                possibleResults[d, 1] = StyleData.FindReplace.ElementAtOrDefault(d - variantCount, 1);
                                                possibleResults[d, 5] = StyleData.FindReplace.ElementAtOrDefault(d - variantCount, 2);
                                                possibleResults[d, 8] = StyleData.FindReplace.ElementAtOrDefault(d - variantCount, 7);
                                            }
                                            perfectMatch = true;
                                            // The scan stops on an exact-length hit. A prefix-only
                                            // hit keeps scanning, so later rows can also record
                                            // this match.
                                            if (testWord.Length == spellingWords[d].Length)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (perfectMatch == false)
                        {
                            // Without a house-style hit, the variants are scanned in order, and
                            // the first one whose key prefixes the word takes the match. The break
                            // after the branches means no later variant sees this match, whether
                            // or not the branch recorded it.
                            for (int d = 0; d < variantCount; d++)
                            {
                                if (string.IsNullOrEmpty(spellingWords[d]) == false && testWord.IndexOf(spellingWords[d]) == 0)
                                {
                                    // Classes 5, 6 and 13 record the match, class 13 only for one
                                    // exact word. They then attach pre-requisite text from
                                    // splitPreReq column 1 when the word appears, wrapped in
                                    // semicolons, in that row's column 0.
                                    if (spellingInt[d] == 6 || spellingInt[d] == 13 || spellingInt[d] == 5)
                                    {
                                        bool text6OK;
                                        text6OK = true;
                                        if (spellingInt[d] == 13)
                                        {
                                            if (testWord != MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case13_Word))
                                            {
                                                text6OK = false;
                                            }
                                        }
                                        if (text6OK == true)
                                        {
                                            possibleResults[d, 4] = m.Value.ToString();
                                            if (preReq.IndexOf(Constants.Semicolon + testWord + Constants.Semicolon) > -1)
                                            {
                                                for (int j = 0; j <= IntlSpellingLists.splitPreReq.GetUpperBound(0); j++)
                                                {
                                                    if (IntlSpellingLists.splitPreReq[j, 0].IndexOf(Constants.Semicolon + testWord + Constants.Semicolon) > -1)
                                                    {
                                                        possibleResults[d, 5] = IntlSpellingLists.splitPreReq[j, 1];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (spellingInt[d] == 11)
                                    {
                                        // Class 11 records the match unless the word contains a
                                        // fixed fragment.
                                        if (testWord.IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case11_Skip)) == -1)
                                        {
                                            possibleResults[d, 4] = m.Value.ToString();
                                        }
                                    }
                                    else if (spellingInt[d] == 12)
                                    {
                                        // Class 12 handles words by whether they start with a
                                        // fixed prefix. Without the prefix, a few exact words and
                                        // words with a fixed start are skipped. With it, the match
                                        // is recorded unless the original-case m.Value starts with
                                        // another fixed text, a case-sensitive test. Pre-requisite
                                        // text is then looked up as for classes 5, 6 and 13.
                                        if (testWord.IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case12_Prefix), 0) != 0)
                                        {
                                            if (testWord != MessageText.GetMessageText(Intl.Spelling.IntlSpelling.qj_returnOnenull_instructionstring12_if_matching_string3) && testWord != MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case12_Word) && testWord != MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case12_Word) && testWord.IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case12_Start), 0) != 0)
                                            {
                                                possibleResults[d, 4] = m.Value.ToString();
                                            }
                                        }
                                        else if (m.Value.ToString().IndexOf(MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Case12_Value_Prefix)) != 0)
                                        {
                                            possibleResults[d, 4] = m.Value.ToString();
                                        }
                                        if (preReq.IndexOf(Constants.Semicolon + testWord + Constants.Semicolon) > -1)
                                        {
                                            for (int j = 0; j <= IntlSpellingLists.splitPreReq.GetUpperBound(0); j++)
                                            {
                                                if (IntlSpellingLists.splitPreReq[j, 0].IndexOf(Constants.Semicolon + testWord + Constants.Semicolon) > -1)
                                                {
                                                    possibleResults[d, 5] = IntlSpellingLists.splitPreReq[j, 1];
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Every other class records the match unconditionally.
                                        possibleResults[d, 4] = m.Value.ToString();
                                    }
                                    break;
                                }
                                // This line runs on the last row only when no row matched, since a
                                // match breaks out first. spellingAlreadyOK therefore means that
                                // no variant key prefixes the word.
                                if (d == variantCount - 1)
                                {
                                    spellingAlreadyOK = true;
                                }
                            }
                            // With no variants the loop never runs, so the flag is set directly.
                            if (variantCount == 0)
                            {
                                spellingAlreadyOK = true;
                            }
                            if (spellingAlreadyOK == true)
                            {
                                bool letGo;
                                letGo = true;
                                // A word that passed the variant scan is still skipped if
                                // IsIzWordsToIgnore contains Delimiter followed by the word, or
                                // the word followed by Delimiter. It is also skipped if it is in
                                // exclude, or if it is over four characters long and ends in a
                                // fixed four-character text. The chain stops at the first reason
                                // found.
                                if (IgnoreLists.IsIzWordsToIgnore.ToLegacyList(Constants.Delimiter[0]).IndexOf(Constants.Delimiter + testWord) > -1)
                                {
                                    letGo = false;
                                } else if ((IgnoreLists.IsIzWordsToIgnore.ToLegacyList(Constants.Delimiter[0]).IndexOf(testWord + Constants.Delimiter) > -1))
                                {
                                    letGo = false;
                                }
                                else if (exclude.IndexOf(Constants.Delimiter + testWord + Constants.Delimiter, 0) > -1)
                                {
                                    letGo = false;
                                } else if (testWord.Length > 4)
                                {
                                    // Words of four characters or fewer never reach this test, so
                                    // Substring never starts before index 0.
                                    if (testWord.Substring(testWord.Length - 4, 4) == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Ignore_Ending))
                                    {
                                        letGo = false;
                                    }
                                }
                                if (letGo == true)
                                { 
                                    // Only non-zero settings act, and those are set only when a
                                    // house style exists, so without a style this loop does
                                    // nothing.
                                    for (int j = 0; j <= arrChecks.GetUpperBound(0); j++)
                                    {
                                        if (spellingSettings[j] != 0)
                                        {
                                            int dashBetween;
                                            dashBetween = 1;
                                            // dashBetween picks the fragment the house style
                                            // rejects. Value 1 prefers column 1, so column 2 is
                                            // searched for, and value 2 does the reverse.
                                            if (spellingSettings[j] == 1)
                                            {
                                                dashBetween = 2;
                                            }
                                            // The rejected fragment must start at index 2 or
                                            // later. A fragment found at index 0 or 1 is not
                                            // treated as a hit.
                                            if (testWord.IndexOf(arrChecks[j, dashBetween]) > 1)
                                            {
                                                bool testPassed; testPassed = false;
                                                string replaceText = m.Value;
                                                // m.Value is non-empty here because its lower-cased
                                                // form passed the length test, so index 0 exists.
                                                char badFirstLetter = replaceText[0];
                                                try
                                                {
                                                    // A match whose first character IsUppercase reports
                                                    // as upper case is left alone when the spelling
                                                    // service rejects both the match and its house-style
                                                    // form.
                                                    if (badFirstLetter.IsUppercase() && !spellingService.TestWord(replaceText))
                                                    {
                                                        string goodSpell = replaceText.Replace(arrChecks[j, dashBetween], arrChecks[j, spellingSettings[j]]);
                                                        if (!spellingService.TestWord(goodSpell))
                                                        {
                                                            testPassed = true;
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                // Any exception from the spelling service is
                                                // discarded and testPassed stays false, so the word
                                                // is recorded.
                                                if (testPassed == false)
                                                {
                                                    // The three parallel arrays grow together by 1000,
                                                    // and possibleResults by 1000 rows, before the next
                                                    // slot at variantCount + totalOfAll + 1 is written.
                                                    if (variantCount + totalOfAll + 1 >= spellingWords.Length)
                                                    {
                                                        Array.Resize(ref spellingWords, spellingWords.Length + 1000);
                                                        Array.Resize(ref spellingInt, spellingWords.Length);
                                                        Array.Resize(ref spell, spellingWords.Length);
                                                    }
                                                    if (variantCount + totalOfAll + 1 > possibleResults.GetUpperBound(0))
                                                    {
                                                        possibleResults = MultiArrayAdjuster.GrowMultiDStringArray(possibleResults, 1000, 0);
                                                    }
                                                    // A new style row goes after all earlier rows. Its
                                                    // key, column 0 and column 4 hold the lower-cased
                                                    // word, and column 3 holds the marker with
                                                    // classification 14. Later code that tests the
                                                    // marker therefore treats it like a find row.
                                                    totalOfAll = totalOfAll + 1;
                                                    spellingWords[variantCount + totalOfAll] = testWord;
                                                    possibleResults[variantCount + totalOfAll, 0] = testWord;
                                                    possibleResults[variantCount + totalOfAll, 4] = testWord;
                                                    possibleResults[variantCount + totalOfAll, 3] = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Part1_x_dash);
                                                    spellingInt[variantCount + totalOfAll] = 14;
                                                    // The group's extra and ignore text go into columns
                                                    // 5 and 8, but only when they are set.
                                                    if (!string.IsNullOrEmpty(spellingSettingsExtra[j]))
                                                    {
                                                        possibleResults[variantCount + totalOfAll, 5] = spellingSettingsExtra[j];
                                                    }
                                                    if (!string.IsNullOrEmpty(spellingSettingsIgnore[j]))
                                                    {
                                                        possibleResults[variantCount + totalOfAll, 8] = spellingSettingsIgnore[j];
                                                    }
                                                    
                                                    // The replacement keeps the match's original case
                                                    // everywhere except the swapped fragment, and it is
                                                    // stored in column 1.
                                                    string goodSpell = replaceText.Replace(arrChecks[j, dashBetween], arrChecks[j, spellingSettings[j]]);
                                                    possibleResults[variantCount + totalOfAll, 1] = goodSpell;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // With a house style, variantCount is widened to cover the find rows and the
                // appended style rows, so the counting loop below sees all of them.
                if (bespokeSettingsExist == true)
                {
                    variantCount = variantCount + totalOfAll + 1;
                }
                // Counts rows that have text in column 4 and lower-cases that text. Rows without
                // it were never matched in the second pass.
                for (int j = 0; j < variantCount; j++)
                {
                    if (string.IsNullOrEmpty(possibleResults[j, 4]) == false)
                    {
                        possibleResults[j, 4] = possibleResults[j, 4].ToLower();
                        resultCount = resultCount + 1;
                    }
                }
                // ReduceMultiArraySize is given column 4 and resultCount. The loops below read
                // only the first resultCount rows.
                possibleResults = MultiArrayAdjuster.ReduceMultiArraySize(possibleResults, 4, resultCount);
                for (int j = 0; j < resultCount; j++)
                {
                    // Reloads the classifications from column 3. Every row read here must hold
                    // text that Convert.ToInt32 can parse, including the marker stored for
                    // house-style rows.
                    spellingInt[j] = System.Convert.ToInt32(possibleResults[j, 3]);
                }
                // spell is reused from here on to hold the third-pass pattern for each result row.
                for (int d = 0; d < spell.Length; d++)
                {
                    spell[d] = String.Empty;
                }
                int ll, rl;
                ll = 0;
                rl = 0;
                int r;
                r = 0;
                int sr;
                sr = 0;
                string instructions;
                instructions = String.Empty;
                string bespokeInstructions;
                bespokeInstructions = String.Empty;
                int nextPosition;
                nextPosition = 0;
                int hyphenSetting;
                // Builds one pattern per result row: the common prefix of columns 0 and 1 followed
                // by an alternation of their two tails. Kept rows are packed to the front of
                // possibleResults as it goes.
                for (int j = 0; j < resultCount; j++)
                {
                    if (string.IsNullOrEmpty(possibleResults[j, 4]) == false)
                    {
                        ll = possibleResults[j, 0].Length;
                        rl = possibleResults[j, 1].Length;
                        if (ll <= rl)
                        {
                            r = ll;
                        }
                        else
                        {
                            r = rl;
                        }
                        sr = 0;
                        // Copies the shared prefix into spell[j], and sr becomes the index of the
                        // first difference. "abcxy" and "abcz" give r = 4, prefix "abc" and sr =
                        // 3. When one string is a full prefix of the other, as with "abc" and
                        // "abcd", sr stays 0 even though spell[j] is "abc".
                        for (int p = 0; p < r; p++)
                        {
                            if (possibleResults[j, 0].Substring(p, 1) == possibleResults[j, 1].Substring(p, 1))
                            {
                                spell[j] = spell[j] + possibleResults[j, 0].Substring(p, 1);
                            }
                            else
                            {
                                sr = p;
                                break;
                            }
                        }
                        // sr of 0 with an empty prefix means the forms differ at their first
                        // character. Marker rows then use the whole column-0 text as the prefix
                        // and set sr to r. Column 0 "abc" with column 1 "xy" gives spell "abc" and
                        // sr 2.
                        if (sr == 0 && String.IsNullOrEmpty(spell[j]) == true)
                        {
                            if (possibleResults[j, 3] == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Part1_x_dash) && string.IsNullOrEmpty(possibleResults[j, 0]) == false)
                            {
                                sr = r;
                                spell[j] = possibleResults[j, 0];
                            }
                        }
                        // Tails are taken from index r when the lengths differ or a difference was
                        // found; identical strings give two empty tails. In the "abcxy"/"abcz"
                        // example the tails are "xy" and "z".
                        if (ll != rl || sr > 0)
                        {
                            if (sr > 0)
                            {
                                r = sr;
                            }
                            // Classes below 10 put column 0's tail in instructions and column 1's
                            // tail in bespokeInstructions; classes 10 and up swap them. This
                            // decides which tail gets the position-1 pattern and which the
                            // position-2 pattern from GetVariantPattern.
                            if (spellingInt[j] < 10)
                            {
                                instructions = possibleResults[j, 0].Substring(r, possibleResults[j, 0].Length - r);
                                bespokeInstructions = possibleResults[j, 1].Substring(r, possibleResults[j, 1].Length - r);
                            }
                            else
                            {
                                bespokeInstructions = possibleResults[j, 0].Substring(r, possibleResults[j, 0].Length - r);
                                instructions = possibleResults[j, 1].Substring(r, possibleResults[j, 1].Length - r);
                            }
                        }
                        else
                        {
                            instructions = String.Empty;
                            bespokeInstructions = String.Empty;
                        }
                        // ll and rl now hold the tail lengths before any pattern text is appended.
                        // They choose the order of the alternation below.
                        ll = instructions.Length;
                        rl = bespokeInstructions.Length;
                        bool letGo1 = false;
                        bool letGo2 = false;
                        // For marker rows, the side that rebuilds some FindReplace replacement is
                        // dropped from the pattern. If the prefix plus bespokeInstructions matches
                        // one, letGo1 keeps only instructions. If the prefix plus instructions
                        // matches one, letGo2 keeps only bespokeInstructions.
                        if (possibleResults[j, 3] == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_FullRegex_Part1_x_dash))
                        {
                            string posRes = spell[j] + bespokeInstructions;
                            for (int d = 0; d <= StyleData.FindReplace.GetUpperBound(0); d++)
                            {
                                if (posRes == StyleData.FindReplace.ElementAtOrDefault(d, 1))
                                {
                                    letGo1 = true;
                                    break;
                                }
                            }
                            if (letGo1 == false)
                            {
                                posRes = spell[j] + instructions;
                                for (int d = 0; d <= StyleData.FindReplace.GetUpperBound(0); d++)
                                {
                                    if (posRes == StyleData.FindReplace.ElementAtOrDefault(d, 1))
                                    {
                                        letGo2 = true;
                                        break;
                                    }
                                }
                            }
                            if (letGo2 == false && letGo1 == false)
                            {
                                // Otherwise, when group setting 1 or 5 is non-zero, the last
                                // character of the prefix chooses which of them applies. spell[j]
                                // must be non-empty here, or Substring(-1) throws.
                                if (spellingSettings[5] != 0 || spellingSettings[1] != 0)
                                {
                                    hyphenSetting = 0;
                                    if (spell[j].Substring(spell[j].Length - 1, 1) == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_Char_1))
                                    {
                                        hyphenSetting = spellingSettings[1];
                                    }
                                    else if (spell[j].Substring(spell[j].Length - 1, 1) == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_Char_5))
                                    {
                                        hyphenSetting = spellingSettings[5];
                                    }
                                    // Both tails must be non-empty, and their lower-cased first
                                    // letters together must form one of two fixed pairs, before a
                                    // setting can drop a side.
                                    if (hyphenSetting != 0 && string.IsNullOrEmpty(instructions) == false && string.IsNullOrEmpty(bespokeInstructions) == false)
                                    {
                                        string testAddent = instructions.Substring(0, 1) + bespokeInstructions.Substring(0, 1);
                                        testAddent = testAddent.ToLower();
                                        if (testAddent == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Pair_1) || testAddent == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Pair_2))
                                        {
                                            // Value 2 keeps instructions when its first letter is
                                            // one fixed letter, and bespokeInstructions otherwise.
                                            // Value 1 does the same test with a different letter.
                                            if (hyphenSetting == 2)
                                            {
                                                if (instructions.Substring(0, 1).ToLower() == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_First_Letter_2))
                                                {
                                                    letGo1 = true;
                                                }
                                                else
                                                {
                                                    letGo2 = true;
                                                }
                                            }
                                            else if (hyphenSetting == 1)
                                            {
                                                if (instructions.Substring(0, 1).ToLower() == MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_First_Letter_1))
                                                {
                                                    letGo1 = true;
                                                }
                                                else
                                                {
                                                    letGo2 = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // When neither side is dropped, each tail gets its GetVariantPattern text.
                        // Class 13 passes the prefix as the stem for position 1. Other classes
                        // pass an empty stem there, which for class 8 selects its empty-stem text.
                        if (letGo2 == false && letGo1 == false)
                        {
                            if (spellingInt[j] == 13)
                            {
                                instructions = instructions + GetVariantPattern(spellingInt[j], 1, spell[j]);
                            }
                            else
                            {
                                instructions = instructions + GetVariantPattern(spellingInt[j], 1, String.Empty);
                            }
                            bespokeInstructions = bespokeInstructions + GetVariantPattern(spellingInt[j], 2, spell[j]);
                            if (String.IsNullOrEmpty(bespokeInstructions + instructions) == false)
                            {
                                // spell[j] becomes the prefix, the opening text, both tails
                                // separated by a semicolon, and the closing text. The tail that
                                // was longer before patterns were appended goes first, and on a
                                // tie bespokeInstructions leads. With tails "xy" and "z",
                                // instructions comes first.
                                if (ll > rl)
                                {
                                    spell[j] = spell[j] + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_before_return_1_dash) + instructions + Constants.Semicolon + bespokeInstructions + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Closing); 
                                }
                                else
                                {
                                    spell[j] = spell[j] + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_before_return_1_dash) + bespokeInstructions + Constants.Semicolon + instructions + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Closing);
                                }
                            }
                        }
                        else if (letGo1 == true)
                        {
                            // When only one side is kept, its pattern text is appended straight
                            // after the prefix, with no grouping.
                            instructions = instructions + GetVariantPattern(spellingInt[j], 1, String.Empty);
                            if (instructions.Length > 0)
                            {
                                spell[j] = spell[j] + instructions;
                            }
                        }
                        else if (letGo2 == true)
                        {
                            bespokeInstructions = bespokeInstructions + GetVariantPattern(spellingInt[j], 2, spell[j]);
                            if (bespokeInstructions.Length > 0)
                            {
                                spell[j] = spell[j] + bespokeInstructions;
                            }
                        }
                        // Packing moves only columns 0 and 1 to the next free row and clears
                        // columns 0 to 4 of the old row. Columns 5 and 8 stay at row j, and
                        // spellingInt is not moved.
                        if (nextPosition != j)
                        {
                            for (int d = 0; d < 2; d++)
                            {
                                possibleResults[nextPosition, d] = possibleResults[j, d];
                            }
                            for (int d = 0; d < 5; d++)
                            {
                                possibleResults[j, d] = string.Empty;
                            }
                        }
                        nextPosition = nextPosition + 1;
                    }
                    else
                    {
                        // A row with nothing recorded contributes an empty pattern.
                        spell[j] = String.Empty;
                    }
                }
                // nextPosition is the number of kept result rows. The tables get at least one row
                // so they are never zero-sized.
                int amountOfResults;
                amountOfResults = nextPosition;
                if (amountOfResults == 0)
                {
                    amountOfResults = 1;
                }
                int[,] intSett;
                // In intSett, columns 0 and 1 count occurrences of the column-0 and column-1
                // forms, column 2 holds the classification, and column 3 flags house-style
                // results. In stringSett, columns 0 and 1 hold the first occurrence of each form,
                // 2 and 3 the forms themselves, 4 extra text and 7 ignore text.
                intSett = new int[amountOfResults, 4];
                string[,] stringSett;
                stringSett = new string[amountOfResults, 8];
                spell = ArrayAdjuster.SortItRevOneD(spell);
                initRegex = MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_2_Start);
                initRegex = initRegex + spell.OptimizeRegex(1, false, false).RemoveLastDelimiter('|');
                // Runs the third pass only when the pattern is longer than 16 characters.
                // Otherwise both tables are discarded below.
                if (initRegex.Length > 16)
                {
                    initRegex = initRegex + MessageText.GetMessageText(Intl.Spelling.IntlSpelling.GetInitialList_Last_block_2_Closing);
                    MatchCollection mcFinal = Regex.Matches(InputText, initRegex, RegexOptions.IgnoreCase);
                    UpdateProgress(0, InputText.Length / 5000, 10, 0);
                    string testWord2 = String.Empty;
                    int lookingPosition = 0;
                    foreach (Match m in mcFinal)
                    {
                        UpdateProgress(1, 0, 0, 0);
                        testWord2 = m.Value.ToString();
                        testWord2 = testWord2.ToLower();
                        if (testWord2.Length > 0)
                        {
                            // lookingPosition 2 means no row has claimed this match yet. Values 0
                            // and 1 name the form column that matched.
                            lookingPosition = 2;
                            // Scans the kept rows from the last one down and stops at the first
                            // row whose form prefixes the word, because every branch that sets
                            // lookingPosition ends in a break.
                            for (int d = nextPosition - 1; d >= 0; d--)
                            {
                                // When both forms prefix the word, column 1 wins only if it is
                                // longer; otherwise column 0 wins. Otherwise whichever form
                                // matches is used. IndexOf with an empty string returns 0, so an
                                // empty form counts as a prefix of every word.
                                if (testWord2.IndexOf(possibleResults[d,0],0) == 0)
                                {
                                    if (testWord2.IndexOf(possibleResults[d,1],0) != 0)
                                    {
                                        lookingPosition = 0;
                                    }
                                    else if (possibleResults[d, 1].Length > possibleResults[d, 0].Length)
                                    {
                                        lookingPosition = 1;
                                    }
                                    else
                                    {
                                        lookingPosition = 0;
                                    }
                                }
                                else if (testWord2.IndexOf(possibleResults[d, 1], 0) == 0)
                                {
                                    lookingPosition = 1;
                                }

                                if (lookingPosition != 2)
                                {
                                    // Classes with a non-zero setting count only matches of the
                                    // column-0 form, while the other classes count both forms.
                                    if (spellingSettings[spellingInt[d]] == 0 || (spellingSettings[spellingInt[d]] != 0 && lookingPosition == 0))
                                    { 
                                        intSett[d, lookingPosition]++ ;
                                        // On the first count for a form, the matched word, the
                                        // form and the classification are stored. Classes with a
                                        // setting also take the group's extra and ignore text.
                                        if (intSett[d, lookingPosition] == 1)
                                        {
                                            stringSett[d, lookingPosition] = testWord2;
                                            stringSett[d, lookingPosition + 2] = possibleResults[d, lookingPosition];
                                            intSett[d, 2] = spellingInt[d];
                                            if (spellingSettings[spellingInt[d]] != 0)
                                            {
                                                if (string.IsNullOrEmpty(spellingSettingsExtra[spellingInt[d]]) == false)
                                                {
                                                    stringSett[d, 4] = spellingSettingsExtra[spellingInt[d]];
                                                }
                                                if (string.IsNullOrEmpty(spellingSettingsIgnore[spellingInt[d]]) == false)
                                                {
                                                    stringSett[d, 7] = spellingSettingsIgnore[spellingInt[d]];
                                                }
                                            }
                                        }
                                    }
                                    // House-style rows (class 14) and classes with a setting are
                                    // flagged in column 3. They fill string columns 3, 4 and 7
                                    // from possibleResults only where those are still empty.
                                    if (spellingInt[d] == 14 || spellingSettings[spellingInt[d]] != 0)
                                    {
                                        intSett[d, 3] = 1;
                                        if (String.IsNullOrEmpty(stringSett[d, 3]))
                                        {
                                            stringSett[d, 3] = possibleResults[d, 1];
                                        }
                                        if (string.IsNullOrEmpty(stringSett[d, 4]) && !string.IsNullOrEmpty(possibleResults[d, 5]))
                                        {
                                            stringSett[d, 4] = possibleResults[d, 5];
                                        }
                                        if (!string.IsNullOrEmpty(stringSett[d, 7]))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            stringSett[d, 7] = possibleResults[d, 8];
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // Classes 5, 6, 12 and 13 without a setting take their
                                        // extra text from column 5 when none is stored yet.
                                        if ((spellingInt[d] == 12 || spellingInt[d] == 13 || spellingInt[d] == 6 || spellingInt[d] == 5) && (string.IsNullOrEmpty(stringSett[d, 4]) && !string.IsNullOrEmpty(possibleResults[d, 5])))
                                        {
                                            stringSett[d, 4] = possibleResults[d, 5];
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a third pass, intSett has just been allocated and every count is
                    // zero. The loop therefore reaches the last row and both tables become null.
                    initRegex = String.Empty;
                    if (intSett != null)
                    {
                        for (int d = 0; d <= intSett.GetUpperBound(0); d++)
                        {
                            if (intSett[d, 0] > 0)
                            {
                                break;
                            }
                            else 
                            {
                                if (d == intSett.GetUpperBound(0))
                                {
                                    intSett = null;
                                    stringSett = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (intSett != null)
                {
                    for (int d = 0; d <= intSett.GetUpperBound(0); d++)
                    {
                        // A row whose column-1 form was seen but whose column-0 form never was is
                        // emptied entirely, so it cannot become a result.
                        if (intSett[d, 0] == 0 && (stringSett != null && !string.IsNullOrEmpty(stringSett[d, 1])) && string.IsNullOrEmpty(stringSett[d, 0]))
                        {
                            for (int e = 0; e <=  stringSett.GetUpperBound(1); e++)
                            {
                                stringSett[d, e] = string.Empty;
                            }
                            for (int e = 0; e <= intSett.GetUpperBound(1); e++)
                            {
                                intSett[d, e] = 0;
                            }
                        }
                    }
                }
                if (intSett != null)
                {
                    (stringSett, intSett) = MultiArrayAdjuster.SortItTwoArrays(stringSett, intSett);
                    // After SortItTwoArrays, unflagged rows with both forms seen are turned so the
                    // form with the lower count sits in slot 0. Counts 5 and 2 become 2 and 5, the
                    // first occurrences swap, and the forms in columns 2 and 3 swap when both are
                    // present. Flagged house-style rows keep their orientation.
                    for (int d = 0; d <= intSett.GetUpperBound(0); d++)
                    {
                        if (intSett[d, 0] > intSett[d, 1] && intSett[d, 3] == 0 && string.IsNullOrEmpty(stringSett[d, 0]) == false && string.IsNullOrEmpty(stringSett[d, 1]) == false)
                        {
                            int swapElement;
                            swapElement = 0;
                            string swapString;
                            swapString = String.Empty;
                            swapElement = intSett[d, 0];
                            intSett[d, 0] = intSett[d, 1];
                            intSett[d, 1] = swapElement;
                            swapString = stringSett[d, 0];
                            stringSett[d, 0] = stringSett[d, 1];
                            stringSett[d, 1] = swapString;
                            if (!String.IsNullOrEmpty(stringSett[d, 2]) && !string.IsNullOrEmpty(stringSett[d, 3]))
                            {
                                swapString = stringSett[d, 2];
                                stringSett[d, 2] = stringSett[d, 3];
                                stringSett[d, 3] = swapString;
                            }
                        }
                    }
                }
                // Hands back the tables, which are null when the third pass did not run.
                arrString = stringSett;
                arrInt = intSett;
            }
            else
            {
                // The second pass was skipped, so arrString is left as given. arrInt must already
                // exist, since its first two count columns are zeroed for every row; a null arrInt
                // throws here.
                UpdateProgress(0, 0, 0, 50);
                for (int j = 0; j < arrInt.GetLength(0); j++)
                {
                    arrInt[j, 0] = 0;
                    arrInt[j, 1] = 0;
                }
            }
            // Returns the third-pass pattern, an empty string when that pass was skipped, or the
            // short second-pass pattern when the second pass was skipped.
            arrayList = initRegex;
            return arrayList;
        }

        /// <summary>
        /// Maps a classification and a position to a fixed pattern text. Position 0 is for the
        /// second-pass pattern, and positions 1 and 2 are the two sides of a third-pass
        /// alternation. Some classes also vary the text by stem, the common prefix the caller
        /// passes. Unknown classifications, and positions a class does not handle, give an empty
        /// string.
        /// </summary>
        private string GetVariantPattern(int classification, int position, string stem)
        {
            string functionReturnValue;
            functionReturnValue = String.Empty;
            switch (classification)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        // Classes 1 to 4 share one text for position 0 and another for every other
                        // position.
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring1));
                        }
                        else
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring1));
                        }
                    }
                    break;
                case 5:
                case 6:
                    {
                        // Classes 5 and 6 follow the same position-0 split, with their own texts.
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring5_or_6));
                        }
                        else
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring5_or_6));
                        }
                    }
                    break;
                case 7:
                    {
                        // Class 7 has no position-0 text, so its second-pass entries get no tail.
                        // Positions 1 and 2 have different texts.
                        if (position == 1)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring7));
                        }
                        else if (position == 2)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnTwo_instructionstring7));
                        }
                    }
                    break;
                case 8:
                    {
                        // For positions 1 and 2, class 8 depends on the stem. Callers pass an
                        // empty stem for position 1 and the prefix for position 2, so position 1
                        // gets the empty-stem text, and position 2 gets the other text unless the
                        // prefix is empty.
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring8));
                        }
                        else if (stem == String.Empty)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring8_if_equal_empty_string));
                        }
                        else 
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring8_otherwise));
                        }
                    }
                    break;
                case 9:
                    {
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring9));
                        } 
                        else 
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring9));
                        }
                    }
                    break;
                case 10:
                    {
                        // Class 10 returns the same text for every position.
                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnAny_instructionstring10));
                    }
                    break;
                case 11:
                    {
                        // Class 11 has separate texts for positions 0, 1 and 2; any other position
                        // yields an empty string.
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring11));
                        }
                        else if (position == 2)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnTwo_instructionstring11));
                        }
                        else if (position == 1)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring11));
                        }
                    }
                    break;
                case 12:
                    {
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring12));
                        }
                        else
                        {
                            // Outside position 0, class 12 chooses by stem: an empty stem has its
                            // own text, and two fixed stems map to their own texts. Callers pass
                            // an empty stem for position 1, so only position 2 reaches the
                            // comparisons.
                            switch (stem)
                            {
                                case "":
                                    {
                                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring12_if_empty_string));
                                    }
                                    break;
                                default:
                                    if (stem == MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOnenull_instructionstring12_if_matching_string1)))
                                    {
                                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOnenull_instructionstring12_if_matching_string2));
                                    }
                                    else if (stem == MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOnenull_instructionstring12_if_matching_string3)))
                                    {
                                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOnenull_instructionstring12_if_matching_string4));
                                    }
                                    else
                                    {
                                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring12_otherwise));
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                case 13:
                    {
                        // Class 13 compares the stem with two fixed texts. The caller passes the
                        // prefix for both positions 1 and 2.
                        if (position == 0)
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring13));
                        }
                        else if (stem == MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring13_if_matching_string1)) || stem == MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring13_if_matching_string2)))
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring13_if_matching_string3));
                        }
                        else
                        {
                            functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnOne_instructionstring13_otherwise));
                        }
                    }
                    break;
                case 14:
                    {
                        // Class 14, used for house-style rows, gets the same text at every
                        // position. That text also starts descriptions 12 and 13.
                        functionReturnValue = MessageText.GetMessageText((Intl.Spelling.IntlSpelling.qj_returnZero_instructionstring14));
                    }
                    break;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Builds the replacement for oldWord from the result's two root forms, working in upper
        /// case and restoring the capitalisation at the end. Returns an empty string when either
        /// root is missing, which is the case until WrapOldResult has filled them in.
        /// </summary>
        public override string GetFixString(ISpellingService spellingService, LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, int locationIndex)
        {
            String fixWord = String.Empty;
            string tempOldWord = oldWord.ToUpper();
            string tempRootWord = textResult.RootWord?.ToUpper();
            string tempReverseRootWord = textResult.ReverseRootWord?.ToUpper();
            if (String.IsNullOrEmpty(tempRootWord) || String.IsNullOrEmpty(tempReverseRootWord))
            {
                return fixWord;
            }
            // At a main location every occurrence of the root form is swapped for the reverse
            // form; at any other location the swap goes the other way.
            fixWord = locationType.IsMain ? tempOldWord.Replace(tempRootWord, tempReverseRootWord)
            : tempOldWord.Replace(tempReverseRootWord, tempRootWord);
            switch(textResult.ClassificationOfType)
            {
                case 11:
                    // Class 11 adjusts the ending only for words longer than three characters. The
                    // first branch compares the last three characters with EN.ize as they stand,
                    // drops one character and appends EN.zed. The second compares them upper-cased
                    // with EN.IZE, drops four characters and appends EN.ZED.
                    if (fixWord.Length > 3)
                    {
                        if (fixWord.Substring(fixWord.Length - 3, 3) == EN.ize)
                        {
                            fixWord = fixWord.Substring(0, fixWord.Length - 1) + EN.zed;
                        } else if (fixWord.Substring(fixWord.Length - 3, 3).ToUpper() == EN.IZE)
                        {
                            fixWord = fixWord.Substring(0, fixWord.Length - 4) + EN.ZED;
                        }
                        // Then, when EN.size occurs anywhere in the word, EN.btowns is replaced
                        // with EN.btown.
                        if (fixWord.IndexOf(EN.size) > -1)
                        {
                            fixWord = fixWord.Replace(EN.btowns, EN.btown);
                        }
                    }
                    break;
                case 12:
                    // For class 12, when the word starts with EN.audiovirus or EN.xenovirus, a few
                    // exact upper-cased old words map to fixed results. EN.INTOA and EN.INTIN map
                    // to each other, so that pair works in both directions.
                    if (fixWord.IndexOf(EN.audiovirus) == 0 || fixWord.IndexOf(EN.xenovirus) == 0)
                    {
                        switch(tempOldWord)
                        {
                            case EN.INTO:
                                fixWord = EN.INTOAS;
                                break;
                            case EN.INTIS:
                                fixWord = EN.INTISI;
                                break;
                            case EN.INTO_:
                                fixWord = EN.INTOP;
                                break;
                            case EN.INTA:
                                fixWord = EN.INVIVE;
                                break;
                            case EN.INTOA:
                                fixWord = EN.INTIN;
                                break;
                            case EN.INTIN:
                                fixWord = EN.INTOA;
                                break;
                        }
                    }
                    break;
            }
            // fixWord is entirely upper case here, so MatchCapitalization is given the original
            // word to take its capitalisation from.
            return MatchCapitalization(oldWord, fixWord);
        }

        /// <summary>
        /// The option button shows the replacement text unchanged.
        /// </summary>
        public override string GetOptionButtonString(LocationTypes locationType, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return fixWord;
        }

        /// <summary>
        /// This check supplies no instruction text.
        /// </summary>
        public override string GetOptionInstructionString(LocationTypes locationType, int locationIndex, IDraftData draftData, Issue textResult, string oldWord, string fixWord)
        {
            return String.Empty;
        }

        /// <summary>
        /// Builds the one-line summary. It uses two-form wording when reverse locations exist and
        /// the result is not a house-style one, and single-form wording with only the main count
        /// otherwise.
        /// </summary>
        public override string GetResultSummaryString(Issue textResult)
        {
            // mainS and reverseS choose from the same pair of texts by whether each count exceeds
            // one. With 3 main and 1 reverse location, mainS takes the first text and reverseS the
            // second.
            string mainS = textResult.MainLocationsCount > 1 ? MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_mainS)) : MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_else_mainS));
            string reverseS = textResult.ReverseLocationsCount > 1 ? MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_mainS)) : MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_else_mainS));
            // A house-style result always gets the single-form summary, even when reverse
            // locations were counted.
            return textResult.ReverseLocationsCount > 0 && !textResult.Bespoke
                ? Constants.Quote + textResult.MainTextFound + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern1))
                    + textResult.ReverseTextFound + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern2))
                    + textResult.MainTextFound + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern3)) + textResult.MainLocationsCount
                    + mainS + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern4)) + textResult.ReverseTextFound + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern3)) + textResult.ReverseLocationsCount + reverseS + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern7))
                : Constants.Quote + textResult.MainTextFound + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_else_ReverseLocationsCount_pattern1)) + textResult.MainLocationsCount
                    + mainS + MessageText.GetMessageText((Intl.Spelling.IntlSpelling.GetResultSummaryString_ReverseLocationsCount_pattern7));
        }

        /// <summary>
        /// Fills an Issue from a stored result row, using the column layout GetInitialList writes.
        /// Count column 3 is the house-style flag and count column 2 the classification. String
        /// columns 2 and 3 are the two root forms, which the third pass may have swapped so the
        /// less frequent form comes first.
        /// </summary>
        public override Issue WrapOldResult(Issue newResult, TestData oldResult, int oldArrayIndex)
        {
            // Bespoke is set before the base wrap runs, and the roots only after
            // GetMostLowercaseVersion, so those base calls see the flag but not yet the roots.
            newResult.Bespoke = (oldResult).arrResultsCount[oldArrayIndex, 3] > 0;
            base.WrapOldResult(newResult, oldResult, oldArrayIndex);
            base.GetMostLowercaseVersion(newResult, true);
            newResult.ClassificationOfType = (oldResult).arrResultsCount[oldArrayIndex, 2];
            newResult.RootWord = (oldResult).arrResultsString[oldArrayIndex, 2];
            newResult.ReverseRootWord = (oldResult).arrResultsString[oldArrayIndex, 3];
            // The upper-case fields are derived from the roots assigned just above, so these lines
            // must stay after those assignments.
            newResult.MainTextFoundUCase = CaseConverters.ToUpper(newResult.RootWord);
            newResult.ReverseTextFoundUCase = CaseConverters.ToUpper(newResult.ReverseRootWord);
            return newResult;
        }
    }
}
