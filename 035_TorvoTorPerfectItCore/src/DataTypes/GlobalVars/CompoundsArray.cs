/*
 * Supplies fixed word lists, search patterns and menu labels as constants. The methods of
 * CompoundsArray, WildcardOptions and WordsForCase, and the getters of SpellingPrefs, build a
 * fresh array on every call, so a caller can alter what it gets back without touching later
 * results. The static readonly strings in Phrases, RegexTestPatterns, SmartCase and TableWords are
 * set once per type, before first use. Most lists are single strings separated by ", " or "|", and
 * the reader has to split them itself. Two pairs line up by content or position: every non-null
 * compound in arrCompoundsChecked reappears as a row key of arrPrefixSingleWords, and
 * arrQuoteSymbols follows the numbering of QuotesToIgnore.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
    public class CompoundsArray
    {
        /// <summary>
        /// Returns a 25-slot array of compound prefixes, created anew on each call.
        /// </summary>
        public string[] arrCompoundsChecked()
        {
            // Slots 0, 3, 4, 11, 15 and 17 are null, so a loop over this array must skip nulls.
            // The 19 non-null entries each appear as a key in column 0 of arrPrefixSingleWords,
            // including the trailing hyphen of "end-".
            string[] compoundsList = { null, "a05", "afterhours", null, null, "bi", "buildout", "build-up", "check", "co",
     "coordinating", null, "cottage", "cross", "de", null, "drop", null, "end-", "fail", "fine", "graduate",
     "hedge", "high", "hurry" };

            return compoundsList;
        }

        /// <summary>
        /// Returns a 24-by-3 table, so GetLength(0) is 24 and GetLength(1) is 3. Column 0 holds a
        /// prefix and columns 1 and 2 hold example words. The rows for bi, buildout, build-up,
        /// cross, end-, hedge, high and hurry have only one example, which leaves column 2 null, so
        /// check column 2 for null before using it.
        /// </summary>
        public string[,] arrPrefixSingleWords()
        {
            // The rows ante, anti, computer, download and email have no counterpart in
            // arrCompoundsChecked. The other 19 keys match its non-null entries exactly.
            string[,] arrFrontDoubleWords = {
                { "a05", "abnormally", "demilitarize" },
                { "afterhours", "afterclap", "afterglow" },
                { "ante", "anteroom", "antechamber" },
                { "anti", "antiambush", "antimissile" },
                { "bi", "biannual", null },
                { "buildout", "oilbird", null },
                { "build-up", "start-up", null },
                { "check", "cashpoint", "checklist" },
                { "co", "cofactor", "conterrorist" },
                { "coordinating", "cooperating", "codefending" },
                { "computer", "computerphile", "computerrific" },
                { "cottage", "cottagewood", "cottageway" },
                { "cross", "crossroads", null },
                { "de", "debureaucratize", "desensitize" },
                { "download", "downlaod", "downborne" },
                { "drop", "dropin", "dropoff" },
                { "email", "emailed", "emailing" },
                { "end-", "end-user", null },
                { "fail", "failover", "failsafe" },
                { "fine", "fine-tooth", "finespun" },
                { "graduate", "graduation", "graduates" },
                { "hedge", "hedgehopper", null },
                { "high", "highboy", null },
                { "hurry", "hurryingly", null }
            };

            return arrFrontDoubleWords;
        }
    }

    /// <summary>
    /// Each member is one string of alternatives. The separators and the format differ between
    /// members, so check each one before reusing a splitter: one member is a regular expression
    /// rather than a list.
    /// </summary>
    public static class Phrases
    {
        /// <summary>
        /// Entries are separated by ", ". The brace token in the first entry runs up to the first
        /// comma, so a split on ", " yields "Yours sincerely{TAB 2" as one piece, followed by two
        /// plain sign-offs.
        /// </summary>
        public static readonly string strSignOffs = "Yours sincerely{TAB 2, Yours faithfully, Yours sincerely";
        /// <summary>
        /// Each entry begins with an asterisk that is part of the text, so a split on ", " gives
        /// five entries such as "*Figure".
        /// </summary>
        public static readonly string strWordsForFigure = "*Figure, *Graph, *Chart, *Illustration, *Image";
        /// <summary>
        /// Uses the same asterisk-prefixed format as strWordsForFigure and yields three entries.
        /// </summary>
        public static readonly string strWordsForTable = "*Table, *Schedule, *Matrix";
        public static readonly string strTitleWords = "{TITLEWORDS}";
        public static readonly string strWordsForKey = "Key, Series, Key series";
        public static readonly string strAnnexWords = "Annex, Chapter, Section, Appendix";
        /// <summary>
        /// Unlike its neighbours, this is a regular expression: one capturing group whose
        /// alternatives match any of nine words. The pattern has no \b or anchors, so it also
        /// matches inside longer words; for example, "steps" matches through "step".
        /// </summary>
        public static readonly string strNotEnd = "(business|checking|digital|retirement|luxury|head|smart|step|bear)";
    }

    public static class RegexTestPatterns
    {
        /// <summary>
        /// The pattern is built by concatenation and holds carriage-return and line-feed characters
        /// plus runs of spaces. .NET regex matches these literally unless
        /// RegexOptions.IgnorePatternWhitespace is used, so the options passed with it change what
        /// it matches.
        /// </summary>
        public static readonly string References = "\r\n(" + "'(?=\r\n((EC)|(EU))(\\-\\([0-9]+\\))?\r\n  (\r\n  ((EC)?(HLR)\\-R)\r\n| '[Tt][~|e][~|s][~|t]|[Ff]ile|[Ss][Qq][Ll] '|'[Ii]nitial'\r\n)))\r\n";
        /// <summary>
        /// A single group in which each alternative is one accented or special letter. The last
        /// alternative, "_.", is an underscore followed by the regex dot, so it matches an
        /// underscore plus any character except a newline.
        /// </summary>
        public static readonly string strMatchForeignLetters = "(À|Á|à|Ä|ä|ç|č|Ď|ě|ê|é|í|ň|ñ|ø|ò|ô|ł|Ł|Ř|ś|Š|š|ů|ž|Ž|½|_.)";
    }

    public static class SmartCase
    {
        /// <summary>
        /// A comma-and-space list that also holds braced tokens and symbols. Near the end, two
        /// integers are concatenated into the string. C# converts each integer to its decimal
        /// digits, so the last entry reads "x.85é34 [insert emphasis phrase]".
        /// </summary>
        public static readonly string smartLowerList = "{5.50-BC2}, {5.50-BC4}, {5.50-BC5}, {5.50-D}, {5.50-D2}, {5.50-F}, {5.50-F2}, {5.50-F3}, {5.50-K}, {5.50-K2}, {5.50-M}, {5.50-M2}, {5.50-Ph}, {5.50-Ph2}, {5.50-Pi}, {5.50-Pr}, {5.50-Pr2}, {5.50-Pr3}, {6.05}, {6.1}, @, atm, ADA, ADC, ADHD, ADSL, AFDX, ARINC, ARPANET, ASCII, BDN, BMP, BNC, CAD, CAPTCHA, CCD, CCS, CD, chapter, CMYK, COBOL, CPU, CRT, CSS, CTRL, CV, cwt, DA, dBA, dBZ, DC, DERC, DOS, DPI, DSN, DVD, DVI, ECM, EFML, EIDE, ETA, etc, EUL, EULA, EXW, EXE, FA, fax, FAX, FIFO, FILO, FMECA, FOB, FRACAS, FRS, FTA, ftp, FTP, FYI, G-forces, G.i.e., g.o.d., GI, GIF, GUI, hiphop, hiphopper, HTML, HTTPS, IAS, ie, ie, iff, ins, INS, IOU, IPTV, ISBN, ism, ISP, JSRA, JPEG, jpg, JPG, kWh, LA, LAN, lb, LE, LED, LMDS, LR, LRIP, LRP, LRU, LTD, MACS, NB, NBC, OCD, OMO, OPEC, OR, OSHA, PC, PCB, PDA, PDCA, PDF, PIN, PITA, PMA, PMRM, PPAP, ppm, PPV, PR, PU, PVC, QA, QFD, RAM, ROM, RSS, SA, SAT, SBV, SDLC, sh, SHA, SMA, SMEV, SOP, SRQM, SSD, SSL, STA, STMA, STM, sym, TA, TBC, CBC, CBS, NBC, FTA, TCP, IP, TRUST, TYHT, UI, URL, USA, USB, UV, VDL, VLOs, WAV, WBS, WiFi, WMV, WYSIWYG, YOLO, XBRL, XOR, zK, man-hour, SCiON, A–Z, A to Z, A one A, appvar, autogrip, behind-scenes, brand, cookbook, M-Commerce, Wi-Fi, Wi–Fi, AI, RF, BER, CER, CMC, MMC, SAQ, st, Xavier, x."+85+"é"+34+" [insert emphasis phrase]";
        /// <summary>
        /// Holds the same entries as smartTestingOnlyExtraWordsInOldFormat, except that the four
        /// leading codes are wrapped in braces here. The two lists stay equal after the braces are
        /// removed only if every edit goes into both.
        /// </summary>
        public static readonly string smartTestingOnlyExtraWords = "{5.50-I}, {5.50-K}, {5.50-M}, {NAMEOV}, unsaturated, unsignscted, unsent, unset, unsing, unsoing, unspecified, unsteered, unstrung, untaught, untold, unwon, unwritten, untaught, wipeout, overview, unsung, unantisymmetric, Unassailed, Uncensored, Unclassifiable, antimicrobial, antitrust, explorative";
        public static readonly string smartTestingOnlyExtraWordsInOldFormat = "5.50-I, 5.50-K, 5.50-M, NAMEOV, unsaturated, unsignscted, unsent, unset, unsing, unsoing, unspecified, unsteered, unstrung, untaught, untold, unwon, unwritten, untaught, wipeout, overview, unsung, unantisymmetric, Unassailed, Uncensored, Unclassifiable, antimicrobial, antitrust, explorative";
        /// <summary>
        /// The "//+Tags.ksBlankRep+//." near the end sits inside the string literal. It is literal
        /// list text, not a comment or a concatenation. Quoted entries such as 'For more' keep
        /// their single quotes as part of the text.
        /// </summary>
        public static readonly string smartLowerListForVersion33 = "a05, arvo, expo, geo, MakatèèèO, naïve, thankyou, ACAS, AI, COMAH, docx, FDRMs, ITSO, Live-in-soft, RFS, TV, 'For more', 'In particular', //+Tags.ksBlankRep+//.";
        /// <summary>
        /// Entries are separated by "|", and most carry leading or trailing spaces that belong to
        /// the entry, for example " a " and " the ". The integer 34 is concatenated in twice, and
        /// C# turns each into the digits "34", so that stretch of the list reads "| of34ect's34 |".
        /// </summary>
        public static readonly string WordsWeDontCapitalise = ". a |, a |; a |: a |? a | a | b | b1 | 2d | d | e | f | g | h | i | I | j | j2 | l | m | n | o | p | q | r | r1 | s | t | a and | in | for | on | of | to | into | over | onto | as |\" a |(a |\" as | the | an | for | you | your | a and | in | for | on | of | to | into | over | onto | as | \" as | a+an | a+the |(a+an | for+you | for+your |.a+an | or+down | or+all | on+mo | on+u | on+tu | on+th | on+f | on+sa | on+sy | to+mo | to+u | to+tu | to+th | to+f | to+sa | to+sy | i+say | i+re-jig | for+few | to-hand | to-ear | to-feet | on-foot | on-hand | to-eye | to-node | on-body | a-knuckle | a-chin | in-fest | in-fuse | in-feri | at-risk | at-work | at-theft | as-is | pre-ciceronian | mermer | pre-adaptation | pre-1600 | pre-2000 | pre-digital | pre-poblano | pre-post | pre-phibian | pre-copy | pre-rated | pre-public | pre-processed | pre-existing | pre-purchase | pre-Dimensions | pre-earthquake | pre-2005 | pre-lit | pre-populated | pre-commissioning | pre-prod | pre-conference | pre-iota | pre-render | pre-entry | pre-FY15 | pre-wash | pre-training | pre-exercise | carryover | carry-over | carry-overover | Make | MAKE | fail-safe | th | th | +s | -state | -state | metadata | x86 | x84 | x87 | doc | 1st | 2nd | 3rd | 4th | 11th | 12th | 13th | till | ell | ltd | LTD | del | del the | al | le | la | Mc | op | ops | OP | no | of" + 34 + "ect's" + 34 + " | a+an\" defines |a+the\" defines |.A+An | for All |(a and | |3.4i |(i |(the | Recommendations on |how-to | How-to |hows | therein | in-pla | Program |, by has | its+it'+s | thos++t | Does it |As it | it's | |by +NAME| |{TEMP: by+by} | |CHECK SPECIAL FOR: | SPECIAL FOR: | , PC, | , OR | learn about | |.How | where+do+you |, we+It | |or are | |a (both|some| all) | |all the | |a+e | |Call.nan | |{miss} | |{misc} | |{leftover} |";
        /// <summary>
        /// Comma-separated names. Entries holding a space, dot or other punctuation are often
        /// wrapped in single quotes. One pair near the end is joined by a comma with no following
        /// space, so a split on ", " leaves those two names as one entry.
        /// </summary>
        public static readonly string NamesThatAreNames = "Across Africa, United States, United Kingdom, Adams, Airbus, Agrifood, Airport, Arctic Monkeys, Ankara, Beckham, Bling, 'last century', Brussels, 'the Brussels', Champagne, Chunnel, Cohn, Copenhagen, Corn, Cool, Cools, Croatia, Earth, Europe, European, Voltan, Falklands, Farenheit, French, Green, Greens, Greenwich, Hall, Hawaii, Indian, Knob, Knobs, London, Falklands, Iowa, '.Net', 'Coll.Muses', California, Americas, 'C.-in-C.', 'Real Estate', 'Bölten', Brazil, English, Flatlay, Benjamin, Breeze, Exel, Cube, Messages, Royal Star & Garter, 'Fin & Feather', Deforest, Bengal, Human, Winchester, Prince, Havens, 'Towers Fishtailing', Jackson, Donaldson, Monjaro, Delta, Kingston, Arabic, Toyota, Negro, Blackberry,Google, The, Content, Massachussetts";
        /// <summary>
        /// One quoted entry contains a comma, so a split on ", " that ignores the quotes cuts it in
        /// two. The \' escape places an apostrophe inside a single-quoted entry, so the entry's own
        /// quotes and the apostrophe use the same character.
        /// </summary>
        public static readonly string NamesThatCanBeWords = "Cookie Monster, Eurostar, Ivor Catto, Tower, 'Baker Flats', Jackson Pollock, Chunnel, 'Table Mountain', Knightsbridge, Koala, Spike, 'Last century', 'Last Century', 'Parkway Zoo', 'Brussels Airport', Climate, Costco, 'Alpine Ski Resort', Crucible, 'Lloyds TSB', 'Hewlett Packard', 'Making Changes', 'Howard County', 'Shopping Mall', Yellowstone, 'Target Center', Supplies, 'English Channel', 'Dublin Parkway Train', Taxi, 'Batham\'s Brewery', 'Norfolk Plumbing', Factory, Station, 'Golden State Warriors', Wizards, 'Central Park Community Center', Junction, Central, 'Contoso, Ltd.', Techwire, Walker-Turner, The Daily Headline, Dream Array, 'Tripp Lite', 'Microsoft LINQ', 'Liga MX', 'Crompound University', 'Industrial Engineering', 'Desert Cat', 'Enterprise Inc', 'TDS Group', 'The Bay', 'Sydney League', 'RAC Network', Target, 'Pharmaceuticals Suppliers Inc', 'Mt Diablo Elementary School District', 'Sac Area Lumber', 'All Technical Supply Co', 'Northwind Traders', Diamond, 'Recharge Batteries', 'Weird Science', 'Rally Round', Suppliers, 'Helen Bennett', 'General Surgery', 'Asxe House LLC', 'Trail-View Community Center', '_TEMP DID'";
        /// <summary>
        /// A long comma-and-space list of word starts, many ending in "_", ".", "-" or "/". The
        /// trailing punctuation is part of each entry, so "adam_", "adam." and "adam-" are three
        /// distinct entries.
        /// </summary>
        public static readonly string StartWordsNotNames = "1der, 1st, 1th, 2nd, 3rd, 4th, 5th, 54one, 54Plus, 64th, 6th, a_T, aTerm, A-B, A-C, A-D, A-E, A - F, A-F, A-G, A-H, A-I, A-J, A- K, a - K, A-K, A-L, A-M, A-N, A-O, A-P, A-Q, A-R, A-S, A-T, A-U, A-V, A-W, a-x, a. m. p. annual, away-to, a_y, A_Z, abc, abcPub, aberdeen, aberrant, aberration, Ab-in-Is, abnormalities, abort, abroad, Abrooks, ABSgvd, access, AccessBCA, accessgeneral, accessoffpeak, AccessPOP, accountofdefence, accrording, AchieveChange, ack, acp, acquisition, acronym, action, activa, Activation_ActivationAddress, ad, ada, Ada, adam_, adam-, adam., adam/, adas, add_, add., addie, adh, Adm, adofd, AdshDlgB, aec, aerco, af, AF, aflevision, african, African, After School, Afterwards, agi, AGOAC, agobc, agomoc, agosos, agovoc, ah, ahand, ajax_, ajaxai, alan., alarm, alertss, AlGaAs, ALL+ALL, ALL-ALL, allegheny, AlloyMonde, almighty, alpha, an_, ana5from, ancestor, announce, announcement, announcements, announcer, AOV, APCI_AVM, api, apm, apples, approval, AppsOn, APS_, aralsea, Ard_, arg, argument, arm, arp_, array, arse_, AS_is, as., asc_Asj, ask, art_arv, aso, asrm, asset, assetmakers, assig, as-tro-nom-ic-al, asur, As_worn, AT, atf, ath, atw, AusAID, Australasia, Australian, auto, AutoSave, ave, babel, backbone, baptist, bar, barclays, baseline, basle, baste, batch, bc, be7, BE-73, BE23, Beach, beefeater, behind_, bell-like, below, benefits, besant, Best, beta_, BE-tween, between, bfull, biblical, bit, blackpool, blank, bla-te, blighty, bloc, bloch, bn, bna, bnn, bnp, bob_, boes, bond, bonds, bo-ne, borealis, border, bosch, boston, boudi_ret, bowman, bows, bp, bpm, bpu, b-r, brand, brazilian, break, bro, brows, brush, bt, BUT, Button, bwise, bx, by, bz, c_, c., c+, c-, C_, c__temp, C_as, C_c, c_G, C_Rem, c17, c1st, ca, ca_bags, cab, cables, cabling, cac, cagg, cah, cak, calendar, cali, californi, cam_, camm, camouflage, camp, canada-, canada_, CANgy, canon_, capital, car, card, cards, cardif, cards, cardiff, Care, cares, Carey, carom, carro, carver, cas, case, cash, casual, cat_, Catchment, catchy, cauldron_cours, cav, cb, cc, ccm, ccn, cdr, ce, ceo, cercl, cfgs, CGI, channel, chant, chap, charac, charg, charles, Chart, charter, chav, check, checker, cheney, chew, chin, chine, chri, cia, cip, cipro, circ, civil, cj, cl_, clanger, class, code, cogg, congo, cou, cp_, cpu, credence_, cred-it, credit, cs, ct, cuff, cul_, cun, cu-p, cur, cus, cut, cwrs, cx, cy, C___, dad_, dance, dari, database, dave_, day, ddl, de_, dean, death, deg, delbert_, delv_, dens, deprec, describ, dg, di_, dialogs, dig, dim, disabled, disc, disfellow, dispatch, division, diy, dl_, dlg_, dm, dmittance, doc, doily, doily, doily, doi_, done, dont, dot, doucett, doun, dow, doy, dpd, dp-m, DP+M, dr_, Drag, drain, drift, drom, drum, dse, dubai, dunn_, duplicate, dusseldorf, e_, E. coli, ea, ear_, eat, e-book, ec, EC_, ECO, ECRIS+ECRIS+VM, ed, eddie_, eddy_, edge_revi, edi, Ed_the, ef, efa, effect, effect_eff, efficiency, efl, eg, eh, EK, electricity_elev, email, email_, Embo, Em-den, Em-den, Em-den, Em-den, Em-den, emerg, emp, EN, Encompass, engin, engle, eol, EP,Constant, epic, ep-ic, ep-i, eth, euro, euroscept, ev, evidence, evil, evr, executive, ext_, ez, ezy, f_, f11, f12, f13, f14, f15, f16, f1_, f1show, f21, f2_gave, f2dab0044c913db3d-0{144005,4340,243033,343660,405,5126,734,1128,2256,02b9b2,02f4344, f3_, f40, f4100, f43, f45, f5_, f60, f6_, f6300, f65, f71, f7200, f73, f74, f7400, f8_renew, f80, f8300, f84, f8400, f85, f8500, f9_drop, farm, Farr, fct, feac, fear, feath, federal, feel, feel_, fellow, fg_, FHA, fiancé, field, file, fina, fitter, FL, flag, flask, flats_flood, flex, fluro, fm, fnm, fnr, fog, fold, folder, folio, follow, fon, founda, Frame,, framework, france, free, frees, freezing, frican, fs, ft, fud, fur, fut, FY, fyi, g_, G.R., gali, gaol, garden, genie, gh, gibson, gip, git, giz, gl_, glen, global, glue, gm, gn, god, golds, ihs, im, import, imports, io, irs, is, is_, ism, iss, it, ita, its, itv, ix, iz, j_, j-l, jail, jan, jis, jit, join, jonny_, jp, jpeg, js, jus, j-u-s-t, j_v, Just, k, labs, lacro, lan-cer, landl, lar, las_, law_, lb, le., le_, Leeds, lef, lem, lg, li_, lib, lieg, lil, lim_, link, lns_, log, logg, lol, lon, lose_, loze, lt, lu, lun, luxu, ly, l_y, m_, m-227, ma, mallee, man, man_, mann_, map_, marg, max, mc_, md_, me., med_, meg_, met, mg_, mh_, mi_, midll, model, more, mort, Mt, mu_, mul_, my_, mystery, n_, na_, nah, nas, nat_, ne_, nei_, NEp, nesb, nest, ni_, nn, no_, nos_, noon, no-one, no-one, nors, nous, nox, ns_, nv_, o_, o’d, of, off, oft, oi, o_i, OK+OK, OK-OK, ok_, om_, on_, oo, oop, opp, options, or_, os, ou, our, out, oz, ozzie, p_, pac, pad_, pan, pane, panel, paper, par_, park, parr_, part, pas_, pat_, path, pays, pb, pc, pch_, pdf_, pdx_png_, pe, pedi_, pei_, pel_, pen_, per_ren_, perm_, pete_phr_, pic_pilgr_, pis_pit_pkg_pkg_thermally, pk_, place, plac_, platf_, pld_, plm_, plus, pm, pof, polic, pos, pour, poz, pp_, ppm, pr_, prematch, press, prim, print, pri_, prot_, prot-b2-3lecture-847, pth_png_, pull_, purch_, pw_, px_py_, qos_, queen_, qwer_, qy_r_, ra_, rain, ram_, ran_, ras_, rat, re_, read_, referral, regist, reign, rel, rem_, rep_, res_, resta, resul, rev, rex, rgy, rig_, rings_, road_, rob_, rog_, ron_, room_, rot_, rtf_, rub_, rud_, ru-n, run, rur_, run_, rwan_, ry_, s_, s’r, s’t, sa_, safe_, salv_, sam_, sas, sat, save, scot, scotl, sea, sec_, sect_, security_, securityAd, see, seep_, sel_, set_, setup_, sf_, sh_, sheep_, shu_, si_, sic_, sid_, si-ng-ap-o-re, sip_, sk_, sl_, sm_, sm_s, sm-s, sn_, sng_, so_, soc_, solution_, sou_, sp_, spain_, square_, src_, ss_, st_, sti_, stu_, su_, sum_, sur_, syn_, sys_, szo, t_, ta_, tail_, tak_, tam_, tas_, tax_, tb_, tc_, te_, teac_, tem_, ter_, th_, thumb_, ti_, tic_, tide_, tig_, tim_, tit_, tm_, to_, tog_, tol_, ton_, too_, top_, tos_, tot_, tow_, tp_, tr_, tra_, track_, tro_, true_truncation, ts_, tu_, tub_, tux_, tv_, tw_, va_, vag_, val_, van_, vap_, ve_, vec_, vec., ver_, versa, vers_, via_, vid_, view_, vif_vin_, vir_, vob_, vol_, vul_vulvo-vulvo, vulvo'ing, w_, W___, wen_, wid_, wil_, win_, wix_, wk_, wo_, wom_, woo_wooburn_, wp_, wpm_, writ_, ws_, wx_, x_, xc_, xlsm_, xml_, xp_, xr_, xx_, xy_, xy_wifi, xz_, y_, ye_, yi_, yin_, ym_, yield_, yo_, you_, you4, you5, you6, you7, you8, you9, ys_, yu_, yv_, yy_, z_, Z_, zap_, zen_, zero_, zing";
        /// <summary>
        /// Most entries are all capitals, but some are mixed case, for example iOS, CRTs and
        /// EUR-lex. An entry therefore cannot be assumed to equal its ToUpper form.
        /// </summary>
        public static readonly string SmartUpperList = "ACN, AJAX, API, BCA, COMAH, COMMAH, CAD, CCD, CCRI, CD, CDR, CEO, CHASTE, CJEU, CPU, CRA, CRT, CRTs, CSR, CSV, DC, DOS, DPD, DSN, DVD, EC, ECR, ECT, EDA, EIDE, EU, EUL, EUR-lex, EXE, FAQ, FCA, FIFO, FMECA, FOB, FTP, FYI, GAAP, GB, GC, GHS, GI, GIF, GP, GPW, GUI, GW, Hartford, HMRC, HPLC, HSE, ICO, ID, ID-badge, IEC, IKEA, iOS, IP, IT, Jennifer, JPEG, KEY, KS, KW, LAN, LDAP, LF, LMDS, LoL, LR, LRU, MAC, MACs, MARPOL, MB, NA, NAD, NB, NCA, NDA, NHTSA, NY, NZ, OA, OCD, OSHA, PA, PC, PIN, PSNI, PTFE, PU, PV4, PVC, QA, RAM, RF, RFP, ROM, RPM, SIDS, SPF, STI, SXSW, TAN, TICK, TX, TX, UFOs, UHF, UK, UN, URL, UV, UX, Virginia, Wi-Fi, WYSIWYG, XBRL";
        /// <summary>
        /// Some entries are joined without a space after the comma, such as "PSS,PO", and one holds
        /// an open parenthesis, "MPT(and". Both stay whole under a split on ", ".
        /// </summary>
        public static readonly string SmartUpperListCaseTestingOnly = "ADD, amerika, ASAP, C3, C_, c_C, CAGR, CAPEX, CBA, CBC, CBS, CCS, CEV, Civita, DPD-NN, DPM, EIS, eml, ENDING, EU3, F2F, fija, FINISH, GUI, KEY, KPIs, L4, Latin America, long-set, LRIP, LVP, LVPs, LVRPC, M_, MC_, miss, MKS, MMC, MPT(and, MPT, MS Works, NED, NPT, n_, N_, n-, n+, np_, OHS, OSTP, OSWP, PED, Pg, PH, PMS, PO, Prag, Praha, PSS,PO, PV3_, Q1, Q2, Q3, RW_, SA8XXX, SAF, SAL, SAQ, SAQs, SBV, SKCU, Slivenec, SOMETHING…, start, stop, t_, temp, TEN-T, TRIM, U_, URLs, USB4, Ute, Vuk, wn_, WS8, wjk, yx_, _exp, 00763";
        /// <summary>
        /// The spaced forms come first, and the "ever" group is then repeated in hyphenated form.
        /// As a result, "ever growing" and "ever-growing" are present as separate entries.
        /// </summary>
        public static readonly string NonHyphenatedWords = "always on, built in, day to day, do to do, e mail, end to end, end to end, ever change, ever growing, ever shrinking, ever spinning, ever spreading, ever taking, ever wearing, ever widening, face to face, foot on foot, front of cab, get away, get back, hand to hand, knife in knife, load over load, man for Man, milk over milk, muck up, nul and void, person to, point to point, post code, pre flight, side to side, step by step, step in, stop on stop, take up, take up, tip to tip, tit for tat, up date, up skill, wall to wall, week to week, yo yo, ever-change, ever-change, ever-growing, ever-shrinking, ever-spinning, ever-spreading, ever-taking, ever-wearing, ever-widening";
    }

    public class SpellingPrefs
    {
        /// <summary>
        /// A new five-element array is created on every read, so a caller that edits the result
        /// changes only its own copy.
        /// </summary>
        public static string[] PersonalTitles
        {
            get
            {
                return new[] { "Fr", "Mr", "Dr", "Mrs", "Ms" };
            }
        }

        public static string[] arrQuoteSymbols
        {
            get
            {
                // Slot i holds the entry for QuotesToIgnore value i; for example,
                // (int)QuotesToIgnore.Guillemet is 3, and slot 3 is "««»»". Reordering either this
                // array or the enum breaks that pairing. Each read returns a new array, as
                // PersonalTitles does.
                return new[] { "None", "{DOUBLE}", "{SINGLE}", "««»»", "“”", "‘’" };
            }
        }

        /// <summary>
        /// The explicit values 0 to 5 pin each member to its slot in arrQuoteSymbols.
        /// </summary>
        public enum QuotesToIgnore
        {
            None = 0,
            DoubleAscii = 1,
            SingleAscii = 2,
            Guillemet = 3,
            SmartDouble = 4,
            SmartSingle = 5
        }
    }

    public static class TableWords
    {
        /// <summary>
        /// The value is the same text as the field name.
        /// </summary>
        public static readonly string fnTableTitles = "fnTableTitles";
    }

    public class WildcardOptions
    {
        /// <summary>
        /// Returns 26 labels. Most are a caption followed by a wildcard token in square brackets,
        /// for example "Not[!]". The two dashes, the nonbreaking hyphen and space, Ligatures, Other
        /// and Special have no bracketed part.
        /// </summary>
        public string[] SpecialMenu()
        {
            const string AnyCharacter = "Any character[.]";
            const string CharacterinRange = "Character in range[]]";
            const string BeginningofWord = "Beginning of word[<]";
            const string EndofWord = "End of word[>]";
            const string Expression = "Expression[{regular expression}]";
            const string Not = "Not[!]";
            const string NumOccurrences = "Num. occurrences[{n,}]";
            const string Previous1orMore = "Previous 1 or more[@]";
            const string OrMoreCharacters = "1 or more characters[?]";
            const string LiteralCharacter = "Literal character[\\]";
            const string TabCharacter = "Tab character[\\t]";
            const string CaretCharacter = "Caret character[\\^]";
            const string EmDash = "Em-Dash";
            const string EnDash = "En-Dash";
            const string NonbreakingHyphen = "Nonbreaking hyphen";
            const string NonbreakingSpace = "Nonbreaking space";
            const string Acute = "Acute[´]";
            const string Angstrom = "Ångstrom[Å]";
            const string Caret = "Caret[ˆ]";
            const string Cedilla = "Cedilla[¸]";
            const string Grave = "Grave[`]";
            const string Ligatures = "Ligatures";
            const string Tilde = "Tilde[˜]";
            const string Umlaut = "Umlaut[¨]";
            const string Other = "Other...";
            const string Special = "Special";

            // This order differs from WildOptions. Tab and caret character come straight after Any
            // character, so index 1 here is "Tab character[\t]", while WildOptions value 1 is
            // CharacterinRange. Special ends the list and has no WildOptions member.
            return new[] { AnyCharacter, TabCharacter, CaretCharacter, CharacterinRange, BeginningofWord, EndofWord, Expression,
        Not, NumOccurrences, Previous1orMore, OrMoreCharacters, LiteralCharacter, EmDash, EnDash, NonbreakingHyphen, NonbreakingSpace,
        Acute, Angstrom, Caret, Cedilla, Grave, Ligatures, Tilde, Umlaut, Other, Special };
        }

        /// <summary>
        /// Ordinals are implicit, from 0 for AnyCharacter to 24 for Other. The trailing comments
        /// give the matching SpecialMenu label, so pair members with labels by that text rather
        /// than by position.
        /// </summary>
        public enum WildOptions
        {
            AnyCharacter, // "Any character[.]"

            CharacterinRange, // "Character in range[]]"

            BeginningofWord, // "Beginning of word[<]"

            EndofWord, // "End of word[>]"

            Expression, // "Expression[{regular expression}]"

            Not, // "Not[!]"

            NumOccurrences, // "Num. occurrences[{n,}]"

            Previous1orMore, // "Previous 1 or more[@]"

            OrMoreCharacters, // "1 or more characters[?]"

            LiteralCharacter, // "Literal character[\]"

            TabCharacter, // "Tab character[\t]"

            CaretCharacter, // "Caret character[\^]"

            EmDash, // "Em-Dash"

            EnDash, // "En-Dash"

            NonbreakingHyphen, // "Nonbreaking hyphen"

            NonbreakingSpace, // "Nonbreaking space"

            Acute, // "Acute[´]"

            Angstrom, // "Ångstrom[Å]"

            Caret, // "Caret[ˆ]"

            Cedilla, // "Cedilla[¸]"

            Grave, // "Grave[`]"

            Ligatures, // "Ligatures"

            Tilde, // "Tilde[˜]"

            Umlaut, // "Umlaut[¨]"

            Other
        }
    }

    public class WordsForCase
    {
        /// <summary>
        /// Returns an 11-slot array in which only slots 2, 4, 6 and 7 are set; the rest are null.
        /// </summary>
        public string[] arrWordsForCase()
        {
            var strWordsinArray = new string[] { null, null, "$(FIND)&&", null, null, null, "? $(FIND)", "! $(FIND)", null, null, null };
            // Slot 4 is null in the initializer and is filled here after construction. The array
            // therefore holds "STRING" at index 4, the same index arrNameCaps uses for that value.
            strWordsinArray[4] = "STRING";

            return strWordsinArray;
        }

        /// <summary>
        /// Only indices 3 and 4 are set in this five-slot array, and index 4 holds "STRING", as in
        /// arrWordsForCase.
        /// </summary>
        public string[] arrNameCaps()
        {
            return new[] { null, null, null, "fnNamesToCapitalise", "STRING" };
        }
    }
}
