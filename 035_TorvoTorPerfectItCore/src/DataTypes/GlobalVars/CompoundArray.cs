/*
 * Constant text tables for the core checks: GUID-formatted keys in two paired arrays,
 * regular-expression fragments built by joining alternatives with "|", long pipe-separated word
 * and phrase lists for case handling, and label arrays that go with enums for quote and wildcard
 * choices. None of it holds state. Apart from the enums, every member is either a static readonly
 * string fixed when its class is first used, or a property or method that builds a new array on
 * each call, so a caller that edits a returned array changes only its own copy. Several tables
 * line up by position, such as arrCompoundsChecked with the rows of arrPrefixSingleWords and
 * arrQuoteSymbols with QuotesToIgnore, so reordering one breaks the pairing.
 */
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
#pragma warning disable 649
    /// <summary>
    /// Has no fields. Both methods are instance methods that rebuild their arrays on every call, so
    /// an instance is needed only to reach them. The keys are compared as whole strings and nothing
    /// here parses them.
    /// </summary>
    public class CompoundsArray
    {
        /// <summary>
        /// Returns 25 entries. Index 0 is null, and for every row r of arrPrefixSingleWords, index
        /// r + 1 holds either that row's first-column key or null. Trace: row 0 starts with the key
        /// at index 1 and row 4 with the key at index 5, while rows 2, 3, 10, 14 and 16 have null
        /// at indexes 3, 4, 11, 15 and 17. Six entries are null in all, so any lookup must skip
        /// nulls. Inserting a row in the table below without a matching slot here shifts every
        /// later pairing.
        /// </summary>
        public string[] arrCompoundsChecked() => new[]{null, "0b8a60ba-3620-4c0c-8276-e16c7ba76d1f", 
            "9bbd40ce-988f-45f3-91c0-a09e6bc0f69f", null, null, "1bea5cbc-1e53-4dd0-8b62-4a3afec15e7a", 
            "4849c3f0-b7c9-4186-a79b-3d1e824cce18", "000636a2-47db-4b39-aea7-27fde2ad2919", 
            "7112874b-cb1d-4b18-9d65-48c099ca8125", "24e15cf1-e7ed-4214-9734-19633704d541", 
            "d0c0dfc3-e212-48d2-8e67-4d4e8950c6ba", null, "c27c6c25-ac73-40a3-acf0-9dbd61c79c09", 
            "32d2ff66-13d5-42bd-ba74-31f2689af9a7", "9ca388f3-897a-4759-8706-12cf7797f200", null, 
            "53523c58-6679-4f17-9b9d-a6447765eec0", null, "7f1b38f4-9fc3-43a6-86a6-23446cbfdef8", 
            "11e9e66f-a4ca-4c46-b6b4-984d88e3634c", "fb39d923-3141-41a2-8034-98d80e7a4749", 
            "311b8b3d-425b-430c-b8f8-9acd7a35bd42", "c511ec84-b0af-45a2-8d3a-4c73947eb769", 
            "132df5bb-a2fd-42a5-9c23-1dfc9ce559e6", "3dffb7d3-45dd-4b24-ae3b-4976ce4cf108"
        };
        
        
        /// <summary>
        /// Each row is a key followed by two related keys. The first column of the 24 rows holds
        /// all 19 non-null values of arrCompoundsChecked, plus five keys that appear only here.
        /// </summary>
        public string[,] arrPrefixSingleWords() 
        { 
            // Builds a 24 by 3 rectangular array, so GetLength(0) is 24 and GetLength(1) is 3. The
            // second column is filled in every row. The third column is null in eight rows, among
            // them the rows marked dis, in and ir, so any reader of column 2 must handle null. C#
            // allows the comma after the last row, and it adds no row.
            return new [,]{
                { "0b8a60ba-3620-4c0c-8276-e16c7ba76d1f", // co 
                    "e507bcc5-861c-44bb-9f13-8fbcbadb27fa", "3d8e4a48-c150-4395-a552-9897ce15c735"}, 
                { "9bbd40ce-988f-45f3-91c0-a09e6bc0f69f", // con 
                    "21bf9bdd-24cf-43e0-ae92-4eb518beb4f3", "e87d6a0f-b3e2-4cd9-a23c-b0ef2465220f"}, 
                { "42eeffb1-600f-4658-97df-564057084ab1", // de 
                    "e7b0d50c-0004-4303-b8a8-25949e80cd31", "8a60d959-ce61-423f-a5e0-fe136fadb7aa"}, 
                { "13074524-9086-4eff-a936-b93ac4459a06", // di 
                    "b1d22086-b66f-4005-9c88-03d8c867e3fa", "d67755bd-6082-41d6-9cb6-08de14264e16"}, 
                { "1bea5cbc-1e53-4dd0-8b62-4a3afec15e7a", // dis 
                    "066c3feb-9c19-430d-80d8-12a10cfed404", null}, 
                { "4849c3f0-b7c9-4186-a79b-3d1e824cce18", // in 
                    "da2c7598-8247-4a85-be5d-fe1b9f939837", null}, 
                { "000636a2-47db-4b39-aea7-27fde2ad2919", // ir 
                    "5805e01c-0e52-44a7-92f2-2d9b13dfc96f", null}, 
                { "7112874b-cb1d-4b18-9d65-48c099ca8125", // il 
                    "da46f8a1-f126-429a-a0b2-9e34311ff5f6", "6ead09ad-f0cc-41ec-94f7-a1bb2dfb6b37"}, 
                { "24e15cf1-e7ed-4214-9734-19633704d541", // im 
                    "57355fef-a00b-44f6-9182-f3e41d4ffa53", "03c728fd-9967-41fc-af31-e808aaa76e29"}, 
                { "d0c0dfc3-e212-48d2-8e67-4d4e8950c6ba", 
                    "d9401668-8b57-4cf6-8f9b-0af2c12ba1c0", "b7b15c9c-db2c-46ac-b08f-411d51a42928"}, 
                { "d2e0a7d7-6b3e-43b2-bbb5-186b87e2f9f7", 
                    "6e32483f-4305-4be4-826d-09000f5356af", "345fe0db-a78c-4f91-9a88-4688de7769d0"}, 
                { "c27c6c25-ac73-40a3-acf0-9dbd61c79c09", 
                    "f8e08d0b-ab20-4ffd-8d81-1022ea9fa3fd", "4ab143ac-0332-42c2-b9c1-e04de1394969"}, 
                { "32d2ff66-13d5-42bd-ba74-31f2689af9a7", 
                    "56c442b7-50bd-466e-8a46-5473a44ca9eb", null}, 
                { "9ca388f3-897a-4759-8706-12cf7797f200", 
                    "64aabb87-31ee-4612-8298-2667bac2e6d5", "028b8bbb-6b00-44ad-934b-551de8729f71"}, 
                { "866fc816-2d16-41d0-9089-2dd2f7feafcb", 
                     "ab865c9d-2d42-4e2e-98ec-28689f72a9fb", "5c00568e-ff47-4cd2-a496-a35cb8c4e4df"}, 
                { "53523c58-6679-4f17-9b9d-a6447765eec0", 
                    "bb5f6ec3-0c6b-4573-a408-693eebfe4fcd", "de902127-27ee-4979-8f22-6c005f03db78"}, 
                { "246ac110-a2af-458a-981d-f31085bb24dd", 
                    "dd6c7440-b45b-40ae-b9df-8e6ec6977372", "54cbbef9-ddbf-47a8-8b3f-a0dbf2540b80"}, 
                { "7f1b38f4-9fc3-43a6-86a6-23446cbfdef8", 
                    "c6151afc-7fa6-42df-9a28-a96b331877c9", null}, 
                { "11e9e66f-a4ca-4c46-b6b4-984d88e3634c", 
                    "f1ec1fcd-33ea-48e1-a3f0-a4ed180bf003", "6030d6a7-ed13-4715-8f68-a52feddf7561"}, 
                { "fb39d923-3141-41a2-8034-98d80e7a4749", 
                    "c311adbe-0642-4292-a1ff-8fce63d31f5b", "c0683046-aead-4c7c-9355-ae0d768ed361"}, 
                { "311b8b3d-425b-430c-b8f8-9acd7a35bd42", 
                    "1b002db7-1b46-4683-8286-205544450d18", "f24fa859-a809-42de-9a98-f9e3e74f7ae0"}, 
                { "c511ec84-b0af-45a2-8d3a-4c73947eb769", 
                    "aa90e32e-bc8f-4500-ad8e-0ae33fa6fb43", null}, 
                { "132df5bb-a2fd-42a5-9c23-1dfc9ce559e6", 
                    "a3095040-88ee-4b8a-90a5-24fdc440d111", null}, 
                { "3dffb7d3-45dd-4b24-ae3b-4976ce4cf108", 
                    "f228054b-0693-4237-9d3b-7be01f8b72c2", null}, 
            };
        }
    }

    // some text that is regularly searched for as a whole phrase rather than in parts
    public static class Phrases
    {
        /// <summary>
        /// Regex alternation of closing phrases. The group in the last branch lets "yours
        /// faithfully", "yours truly" and "yours sincerely" match, while "yours" on its own does
        /// not. The pattern carries no anchors or word boundaries, so whatever pattern embeds it
        /// decides where a match may begin.
        /// </summary>
        public static readonly string strSignOffs = "sincerely|regards|best wishes|yours (faithfully|truly|sincerely)";

        /// <summary>
        /// Joins ScriptText.TableFigureTitle and "graph" as two regex branches. The result is
        /// computed once, when Phrases is first initialized.
        /// </summary>
        public static readonly string strWordsForFigure = ScriptText.TableFigureTitle + "|" + "graph";
        /// <summary>
        /// Has three branches. "tables*" takes "table" followed by any number of s, so "table" and
        /// "tables" both match, and "graphs*" works the same way. The third branch takes a
        /// capital-T label such as "Table 3-1.2:": one to three digits or capitals, then an
        /// optional separator with up to seven digits or dots, then an optional colon or full stop.
        /// It also takes a plain "Table A". The lowercase branches and the capital-T branch differ
        /// in case, so results depend on whether the caller matches case-insensitively.
        /// </summary>
        public static readonly string strWordsForTable =
            "tables*|graphs*|(?:Table[- ][0-9A-Z]{1,3}(?:[- ][0-9.]{1,7})?[:.]?)";
        /// <summary>
        /// Static field initializers run in the order they are written, so this line must stay
        /// below strWordsForFigure and strWordsForTable. If it were moved above them, it would read
        /// both as null. Because string concatenation treats null as empty, it would then produce a
        /// lone "|".
        /// </summary>
        public static readonly string strTitleWords = strWordsForFigure + "|" + strWordsForTable;
        /// <summary>
        /// Literal search text with a space on each side of the colon, so "key: " without the first
        /// space does not match it.
        /// </summary>
        public static readonly string strWordsForKey = "key : ";
        // The index of a location after its text in a result summary, as the long-sentence summary writes it.
        public static readonly string strPhraseUsedManyTimesShort = "\t\t# {0}";

        /// <summary>
        /// "[es]{2}" needs exactly two more letters from e and s. So "annexes" and "appendixes"
        /// match, but "annex" alone does not.
        /// </summary>
        /// <summary>
        /// Nouns that may follow an upper-cased "ABSTRACT" or "ABBREVIATIONS" heading word, as in
        /// "ABBREVIATIONS AND ACRONYMS".
        /// </summary>
        public static readonly string GlossaryHeadingNounString = @"\s*(?:AND |& )?(?:ACRONYMS|SYMBOLS|TERMS|DEFINITIONS|GLOSSARY)";

        /// <summary>
        /// The alternation tries "appendix" before "appendi", so in "appendixes" the first branch
        /// takes "appendix" and then "es". A word such as "appendies" is reached only through the
        /// shorter branch. No word boundary is included.
        /// </summary>
        public static readonly string strAnnexWords = "(?:appendix|appendi|annex|attachment|supplement)[es]{2}";
        /// <summary>
        /// Branches are tried left to right, so "self-" and "over-" match as whole prefixes before
        /// the bare "-" branch could take only their hyphen. The lookbehind lets "mono", "short" or
        /// "cross" match only when no lowercase letter comes just before them. So the "cross" in
        /// "across" is skipped, while "crossover" matches at its start.
        /// </summary>
        public static readonly string strNotEnd = @"self-|over-|under-|-|%|(?:(?<![a-z])(?:mono|short|cross))";
    }

    /// <summary>
    /// Holds regex source strings only. Nothing is compiled here, so each caller builds its own
    /// Regex from them.
    /// </summary>
    public static class RegexTestPatterns
    {
        /// <summary>
        /// Matches bracketed citation numbers: "[7]" or "[1234]", a pair such as "[3]; [12]" taken
        /// as one match, and a number with one or two trailing letters such as "[12a]". Bracket
        /// contents longer than four digits, like "[12345]", match no branch. The first branch
        /// comes first and already accepts one to four digits, so a plain "[25]" is matched by it
        /// rather than by the later numeric branches.
        /// </summary>
        public static readonly string References = @"\[\d{1,4}\](?:; \[\d{1,4}\])?|\[[1-9]\d?\]|\[1\d\d\]|\[2[1-4]\d\]|\[25\d\]|\[\d{1,4}[a-zA-Z]{1,2}\]";

        // This selects any character either from the character set or the range listed. This
        // is used ONLY for finding an exact match of a single character in the list. All other expressions
        // that represent a single character can be used inside the brackets. 
        public static readonly string strMatchForeignLetters = @"[ÁÂÃÄÅĀĂĆĈĊČÇÐĎĐḌḎḐḒĒĔĖĘĚËÊÉÈŊÐÞḲẖḲḴƘŁŃŇỸẏŸỲẙÏÎÌÍĪĨŜŠṠẛṠṣʣʤʥʦẞŚŞŢḌḎḐḒŦṬÝŶŸẎỲŹŽẔ]";
    }
    public static partial class SmartCase
    {
        // This enumerates the smart case phrases that should be made lower (doesn't need any fixing)
        public static readonly string smartLowerList =
            "(function words):OK While:A In order to:We do remember:Do appreciate" +
            ":Do anticipate:In spite of:In addition:Unknown words:Greek Letters/Symbols:Days";

        // This enumerates the smart case phrases used in testing the abbreviations only in 3.3
        public static readonly string smartTestingOnlyExtraWords = "Conventional|Anyway|Analytical|Inter|TaskBasedSearch";

        // This enumerates the smart case phrases used in testing the abbreviations only in 3.3
        public static readonly string smartTestingOnlyExtraWordsInOldFormat =
            "C|Conventional|Anyway|Two|Analytical|Inter|TaskBasedSearch";

        // This enumerates the smart case phrases that should be lower in v3+.3
        public static readonly string smartLowerListForVersion33 =
            "Hooray and praise be for it|Other words|Billion|Trillion|ness|Later today|Last year|Last month|Last week|Digital SLR cameras|While|function words|Test";

        // This following contain a series of words that frequently get caplock words that we don't want to change
        public static readonly string WordsWeDontCapitalise =
            "APIs|anyway|banknote|bibliographic|beatboxing|bitmapped|borderline|capsized|chaffinch|" +
            "chaircycled|childely|chipotle|circa|cirque|clockwork|checkmate|computerise|computerised|computerising|" +
            "cyanoacrylate|cycloheximide|Day by day|Dalmatian|db|Day-blind|Dervish|Drag and drop|Dropdown|" +
            "epidiorhombic|edison|electrostatic|endonuclease|famed|flax|farnsworthite|Grog|GiveMeMoney|GoodReads|headtail|" +
            "Hilly|ID|in addition|in order to|Infrastructural|kanban|Lap|latecomers|leadoff|littlepage|" +
            "lollygagging|Lengthwise|lumbered|low set|low-set|Lasagne|" +
            "Lemmon|macroscopic|malware|mannita|mattered|machismo|magleb|megalo3d|meningitidis|merciless|Milennia|myspace|misclassified|monophyletic|monostromatic|Me2B|nonphysical|Northwest|Non smart|Noncompete|ninety-nine|node-coordinaten|Oil and gas|OpenAI|One-day|One-liner|overactivity|overburden|" +
            "overdigestion|overinvestment|overoptimistic|parceled|perihedrite|Petrochemical|Pokoji|Pokon|polyball|polyepidermal|polygonum|porcellaneous|roasts|rear-projected|rescuers|Reaver|" +
            "ribstons|roundabout|salutogenic|Savoy|Sand game|saline|Setup|Shirt|SocialTrain|Socalize|speciation|spectrophotometric|STAND-TOGETHER|" +
            "Syllabic|Syllabally|Tele-energize|Telephonicically|TelePresent|television|Terra firma|The House|unencapsulated|" +
            "unpredictableness|weatherboarded|well-cooked|World-Series|World series|x-axis|We do remember|YouTube";
        // This following contain a series of words that frequently get caplock words that we don't mind
        // capitalising and converting to the suggested
        public static readonly string NamesThatAreNames =
            "Access|Abitur|Claim|Cloud|Camel|Caddie|Cadillac|Dyce|Exchange|Excalibur|Laser|Raleit|Rover|Spark|" +
            "Spark|Skype";
        // Words such as Acclaim and Claim can be a word or a name
        public static readonly string NamesThatCanBeWords =
            "Steer|Sandy|Acclaim|Raleigh|Civic|Caddy|Scape|Scapa|Agra|Reproach|Rath";
        // This contains a list of words that shouldnt be capitalised after their first use which is in caplock and
        // appear frequently like a start word - e.g. "waypoints which tells you to make an_angle of heading 70 degrees to the _ground_track for example".
        // they first appear in caplock, but should be Ground Track, but thereafter should be ground track
        public static readonly string StartWordsNotNames = "ground|heading|Z|ID";
        /// <summary>
        /// Two sections joined into one string. Each opens with a parenthesised header ending in a
        /// colon, followed by entries separated by "|". The second literal begins with "|", which
        /// keeps the last hyphenated entry "Zigzag" apart from the second header. The entry "People
        /// who (are contented|aren't contented)" has a bar inside its parentheses, so splitting the
        /// whole string on "|" cuts it into two pieces. Case variants such as "Drop-Down" and
        /// "Drop-down" are separate entries.
        /// </summary>
        public static readonly string SmartUpperList =
            "(Begins a smart upper case phrase hyphenated):Abnormal-Demand Setup Mode|Abnormal-Demand Setup Mode|Afri-COT|" +
            "All-Weather|Anti-Jam|Antritt-Prüfling|Back-Seat|Bail-Out|Balance-of-Payments|Basic-Funded-OJT|Basic-Funded OJT|Base-Level|Biu-Biu|Block-Cipher|Bluebell-Bag|" +
            "Blu-Noon|Booster-Pump|Boot-Strapped|Boot-Strapping|Break-In|Burst-Mode|Catch-22|Catch 22|Check-List|Close-In|Close-Up|CNL-MWO|Combat-like|Combo-Hook|" +
            "COM-paper|Commercial-off-the-shelf|Cost-of-Living|Cost-of-Ownership|Cost-of-Service|Counter-Battery|Cut-By|CW/VHF-UHF|Cycle-Stealing|Dark-Colored|Dark-colored|Data-Carrying|DataStream-Quantum|Day-Blind|Dead-reckoning|Dene-Yeniseian|Desert-Shod|Detail-Transit|Diesel-Costumed|Directionalize|Direct-On|Directory-Enabled|DirectX-supplied|Disc-Interface|Disposal-in-Place|Double-Double-Check|Double-Stacks-compatible|Drag-and-Drop|Drill-First|Drill-First-Fight-Later|Drop-Down|Drop-down|Drop-In|Drop-Off|Drop-out|Duration-Limited|Dynamically Managed Health Risk Infection|Dynamically managed health risk infection|Early-Bird|Easy-Open|Elimination-Swimming|End-of-Life|End-of-life|End-To-End-System|End-to-end|End-to-End-System|Eroded-Button|Eroded-Drill-Button|Excel-De|Excess-to-Requirements|EXtended VGA|Eyes-Open|Face-to-Face|Feedback-Loop|Field-of-Action|Field-of-View|Fighting-Tops|Fight-Tonight|Fill-In|Firm-Capped|Fit-Up|Fix-It|Flat-Area|Floating-point|Foot-Lotion|Four-Color|Four-bar|Frame-Based|Frame-based|Free-for-All|Freeze-Dry|Freeze-dry|Front-Of-Demand|FSAE-Motorsport|Full-Site|Full-Up|Gap-Filling|Gate-slot|General-By-Line|Glide-Slot-Warning-Elements|Good-Morning|Go-fast|Go-Plan|Goodwill-Team|Go-to-War|Grab-and-Go|Granny-Bootblack|Grit-Rib|Grit-Topped|Guerrilla-style|Gun-Belt|Hand-clap|Hand-to-Hand|Hand-Seperated|Hand-Sorted|Hill-Staircase|Hip-Length|Hoist-Winch|Horse-trading|Hub-Fetching|Hub-fetching|Hunter-Killer|Huntsman-Quarry|Hybrid-aircraft|Hybrid-Heart|Infectious-Disease|In-Game-Situation|In-Line-Fuel|In-Port|In-Process|In-Situ|In-Use|Job-Sharing|Job-Specific-Jargon|Just-In-Time|Lig-Bogie|Ligentoeap|London-Gateway|Litteratur-Review|Logic-based|Logic-Based|Long-Drop|Long henchmen|Long-Range|Low-Water-Temperature|MacNoBery|Made-During-Time-To-Detect-Threshold|Mail-Stopped|Man-To-Man|Marking-Notches|Mass-Market-Shortfall|Masters-Level|Meta-Satellite|Mexi-Brown|Middle-Aged|Migrant-Resident|Migrant-resident|Mi-Jack|Mogul-Busting|Moveable-Cabin|Mutually-Assured-Destruction|Near-Miss|Need-To-Know|Never-Relaxing|New-Start|Next-Day|Noise-to-Source|No-Prize|Non-Australian|Non-Citizen|Now-Launching|No-Write-Down|Office-To-Wharf|Off-Refrain|Off-Season|Off-Species|Off-World|Oil Well-Waiting|On-Call|On-Campus|On-Combat|On-Deck|One-To-Many|One-To-Many-Table|One-Track|One-Way|Online-To-Offline|Open-Air|Open-Plan|Out-of-Area|Out-of-memory|Over-The-Top|Over-WAN|Pie-in-the-Sky|Pilot-only|Pipe-Line|Plain-Speaking|Prebid-Grown Wheat|Preblocked-Infrastructure|Pretray-Opening|Prey-Based|Proof-And-Prove|Proof-of-Concept|Proof-Of-Concept|Pull-up|Pump-action|Qualifier-Trailer|Quiff-Flick|Quintuple-Stacked|Radio-Frequency|Rat Park|Reality-based|Re-Iteration|Renewing-Licencing|Reusable-Suite|Road-Making|Roll-Traffic-Warning-Devices|Rough-road|Route-Planner|Rules-based|Long Run-Off|Lurch Them|Run-Off|Run-through|Rust-Streaked|Rusty Pulled|Safe-Jump|Salt-Cell|Sausage-machine|Search-and-Rescue|Second-Chance|Sedentary-Lifestyle|Self-Certified|Separated-Pureed|Service-As-A-Scale|Shade-Grown|Shade-Loving|Ship-killer|Shop-Door-Mounted|Shuffle-in-Distance|Sight-Impaired|Single-Cuddle|Single-Document|Site-Specific-Feature|Small-Bore-Kits|Small-Bore Kits|Small Flock|Software-as-a-Service|Soldier-Led|Solid-State|Soul-Tracks|Square-Rigged|State-Owned-Era|Stealth-in-Depth|Step-Change|Step-Up|Stern-End|Stop-Prime-Go-Stop-Prime-Go|Stop-Start|Store-Bought|Strong-Scanning-Electron-Microscope|Subject-Of-Discourse|Subject-of-discourse|Swap-A-Gobbing|Table-of-Contents|Talk-In|Tax-Free|Technology-Independent-Radio-Resource-Management|Thin-Process|Thin-Process-Infrastructure|Three-Color|Three-Way|Three-Weeks-Long|Three-Weeks-long|Thumb-Truck|Timber-Getter|Timber-Getting|Time-Based|Time-Limited|Time-Out|Time-Scales|Tong-Classic|Top-Bracing-Insistence|Top-Down|Topdown|Top-Level-Core-Spirit|Total-Recoil|Touch-Sensitive|Track-And-Trace|Trident-Equipped|Trigger-Determine|Truth-Conditions|Tumor-Necrosis-Factor|Two-Stroke|Underhand-Throwing|Un-Expended|Unicode-based|U n i x V 6|U n i x V 7|U n i x v 6|U n i x v 7|Unix-Based|Unix-based|Up-Front|Up-hills|Up-Threat|U S S P A S|U S S P a S|U S S P s|Value-Add|Voice-over-IP|Voyage-Class|VSAT-based|Wait-and-See|Walk-In|Warm-Up|Web-5|Wind-Funnelling-Noise|Wire-Wheeled|Wish-Island|Working-to-Rule|Work-Out-To-Fat-Burning|Work-price|Wrist-Mounted|Yellow-Dot|Yet-Another-Hierarchical-Officious-Oracle|You-Drain-The-Life-Out-of-Me|Zeros-Counter|Zigzag" +
            "|(Begins a smart upper case phrase unhyphenated):Ap Indained|AP Indained|Ap indained|Assails all|A start|A START|A Start|A-Start|Arcshell|ARGOSS Systems|Arrow 64 '|Arrow 64'|Arrow 64's|Arrow 128 '|Arrow 128'|Arrow 128's|As a rule|As A Rule|As a Rule|As-a-Rule|Auto 64|A Valid|A-Valid|Bad Tempered Electronic Mail System|Biting Crosses|Black Belt|Black Artillery|Black Death|Bloop player|Blue pearl|Blue-pearl|Blue pearl copy computer disks|Blue-pearl copy computer disks|Blue Moon|Blue Ring|Burning Jobs|Burning Job|Burning Crosses|Bus Disconnects|Castor 64|Cosmos': Psycho Abus Program|Cosmos : Psycho Abus Program|Cosmos' : Psycho Abus Program|Command Ù|Competion I|Computer Power Benchmarks|Consolfare Ribsticker|Coronation|Crazy Zoom 64|Creative Computer|Day by Day|Day-blind|D S B Q|D S s V D|DataStream Quantum|D S L V|D S S V D|DTP FILING SYSTEM|D VC Pro|Dampf-Wallops|Dealer's|Design Ship Differential|Direct dialing|Dog Cone|Douple-Stacs-Compatible|Double Stacs compatible|EasyBlank|Executive-Level|Extreme Adventure|F N|F1Links|Factron67/67A|Fraunhofer-Institut|Fun Room|Get II 64|Good Morning|Graueline|Gunship 64|Hack Attack|Half scale|Half-Scale|Hallöle que tas belle|Hatching baddies|Have-Been|Have been|Hell Harrier Copyright|Hide and Go over|Holiday Party|Intel Leads|Intel-Leads|IPV4/IPV6|Ivex IPv6|Jazz Time|Jeroboam|Job-specific|Jobs On|Jobs of|Jobs are|King Quick|King-Quick|King Rusty|Kipper spin: thief your computer|Kipper spin|Lap/Slipper|Latent Heat|Laut-Die-Goose|Legendary Cars|lift-pump|Lift pump|L S I 6 0 5 1 A Y 4 6 8|Magli, Sew Up Can|Making backup copies|Malfunction|Monks and electron dot|Monks And Electron Dots|Monks 'n Electron Dot|Monumental Disaster|Move It 64|Nefarious Plot|Night dive|Night-Dive|Night Cycle|Nightly Cycle|No Fear/No Smoking|Noobie-Bcam|Ocean-Mariner|Off Shore 64|Old Doc|Online class|On-Line-class|On-line-class|Optomia|ORDER COMMS|Orient-IT|Out of sight|Out-of-sight|Out of memory|Outsoles|Palm's|PalmSource|P A U S Month|PCM Replenishment|Penny's|People who (are contented|aren't contented)|Piscine Chance for your Freedom|Peyote Baby|Port Crown|Profit protection|Real airplane|Real-airplane|Reality Vortex 64|Reference-Blue|Renegade Deals in Power|Russian-ness|Rust: Terminal|Safety Category|Sail Plan|Sailplan|Sample threshold|S Charger-Version|S Charger-BMK|S G|S G I 2 0 0|S G I|S J|S J I 2 0|Shorter Rollerskates With Bigger Wheels|Short-circuit|Shrink-wrapped|Short types|Self-tape|Side-by-Side|Single Cross|Single, Satin|Skate-board-like|Sky Diving|Slice Master 64|Sly-Nin|Snippy Property Tee|Snippy property tee|S O S|S O S A derivative|S O S and telegraphy|So on|Soft Tempered Electronic Mail System|Space-Drop desks|Spare cycles|Space drop|Space-drop|Standard-principle|Standard principle|Starting Point|Springreload|State-of-play|Stop Vis Traffic Mode|Stop Vis Mode|Straw-man|Spiked magazine|Steam Sausage Up|Straw-men|Stupidity.|Subject-Area|Subject-area|Sue's|Summong Unit|Summong the Computer|Sundown Story's is Blue Queen|Superium Thinness|Sweet and Salty's Delemma|Temporarily|Texas Dragonfly 64|Ten Pollers|Tennis television coverage|Ten-pollers|Ten west|Totem Poll|Touch Type Typing Tutor|Toy-poodles|Trachoma: Still The Scourge|Trock it 64|Trumpy butch|Tuxedo's|Undapped|Underfill|Untilled|Up Country|Up-dated|Up-Country|Up-dated|U S S|U S S R|Vector Viper|Veeco Dynamics Sale|verify sample format|brutal virility|Virtual Motherboard|V T|V T I 1 0 0|V T I 1 0 0|Water gas|Waterproof-Jaqueres|Web site|Web-site|Wet pointing|Well-load T-006|Wicked Witch|Winde-die-Winde|Worse too|Word And Figure|York's'|Your Country Music Favorites"; 
        /// <summary>
        /// Uses the same layout and section headers as SmartUpperList, but it is a separate literal
        /// with its own entries. Some entries are missing, some are spelled differently and some
        /// sit in the other section. Edits to one list are therefore not reflected in the other.
        /// </summary>
        public static readonly string SmartUpperListCaseTestingOnly =
            "(Begins a smart upper case phrase hyphenated):Abnormal-Demand Setup Mode|Abnormal-Demand Setup Mode|Afri-COT|All-Weather|Anti-Jam|Antritt-Prüfling|Back-Seat|Bail-Out|Balance-of-Payments|Basic-Funded-OJT|Basic-Funded OJT|Base-Level|Biu-Biu|Block-Cipher|Bluebell-Bag|Booster-Pump|Boot-Strapped|Boot-Strapping|Break-In|Burst-Mode|Catch-22|Catch 22|Check-List|Close-In|Close-Up|CNL-MWO|COM-paper|Commercial- off-the-shelf|Cost-of-Living|Cost-of-Ownership|Cost-of-Service|Counter-Battery|Cut-By|CW/VHF-UHF|Cycle-Stealing|Dark-Colored|Dark-colored|Data-Carrying|DataStream-Quantum|Day-Blind|Dead-reckoning|Dene-Yeniseian|Desert-Shod|Detail-Transit|Diesel-Costumed|Directionalize|Direct-On|Directory-Enabled|DirectX-supplied|Disc-Interface|Disposal-in-Place|Double-Double-Check|Double-Stacks-compatible|Drag-and-Drop|Drill-First|Drill-First-Fight-Later|Drop-Down|Drop-down|Drop-In|Drop-Off|Drop-out|Duration-Limited|Early-Bird|Easy-Open|Elimination-Swimming|End-of-Life|End-of-life|End-To-End-System|End-to-end|End-to-End-System|Eroded-Button|Eroded-Drill-Button|Excess-to-Requirements|Eyes-Open|Face-to-Face|Feedback-Loop|Field-of-Action|Field-of-View|Fighting-Tops|Fight-Tonight|Fill-In|Firm-Capped|Fit-Up|Fix-It|Flat-Area|Floating-point|Foot-Lotion|Four-Color|Four-bar|Frame-Based|Frame-based|Free-for-All|Freeze-Dry|Freeze-dry|Front-Of-Demand|FSAE-Motorsport|Full-Site|Full-Up|Gap-Filling|Gate-slot|General-By-Line|Glide-Slot-Warning-Elements|Good-Morning|Go-fast|Go-Plan|Goodwill-Team|Go-to-War|Grab-and-Go|Granny-Bootblack|Grit-Rib|Grit-Topped|Guerrilla-style|Gun-Belt|Hand-clap|Hand-to-Hand|Hand-Separated|Hand-Sorted|Hell Harrier Copyright|Hill-Staircase|Hip-Length|Hoist-Winch|Horse-trading|Hub-Fetching|Hub-fetching|Hunter-Killer|Huntsman-Quarry|Hybrid-aircraft|Hybrid-Heart|Infectious-Disease|In-Game-Situation|In-Line-Fuel|In-Port|In-Process|In-Situ|In-Use|Ivex IPv6|Job-Sharing|Job-Specific-Jargon|Just-In-Time|Lig-Bogie|Ligentoeap|London-Gateway|Literature-Review|Logic-based|Logic-Based|Long-Drop|Long henchmen|Long-Range|Low-Water-Temperature|MacNoBery|Made-During-Time-To-Detect-Threshold|Mail-Stopped|Man-To-Man|Marking-Notches|Mass-Market-Shortfall|Masters-Level|Meta-Satellite|Mexi-Brown|Middle-Aged|Migrant-Resident|Migrant-resident|Mi-Jack|Mogul-Busting|Moveable-Cabin|Mutually-Assured-Destruction|Near-Miss|Need-To-Know|Never-Relaxing|New-Start|Next-Day|Noise-to-Source|No-Prize|Non-Australian|Non-Citizen|Now-Launching|No-Write-Down|Office-To-Wharf|Off-Refrain|Off-Season|Off-Species|Off-World|Oil Well-Waiting|On-Call|On-Campus|On-Combat|On-Deck|One-To-Many|One-To-Many-Table|One-Track|One-Way|Online-To-Offline|Open-Air|Open-Plan|Out-of-Area|Out-of-memory|Over-The-Top|Over-WAN|Pie-in-the-Sky|Pilot-only|Pipe-Line|Plain-Speaking|Prebid-Grown Wheat|Preblocked-Infrastructure|Pretray-Opening|Prey-Based|Proof-And-Prove|Proof-of-Concept|Proof-Of-Concept|Pull-up|Pump-action|Qualifier-Trailer|Quiff-Flick|Quintuple-Stacked|Radio-Frequency|Rat Park|Reality-based|Re-Iteration|Renewing-Licencing|Reusable-Suite|Road-Making|Roll-Traffic-Warning-Devices|Rough-road|Route-Planner|Rules-based|Long Run-Off|Lurch Them|Run-Off|Run-through|Rust-Streaked|Rusty Pulled|Safe-Jump|Salt-Cell|Sausage-machine|Search-and-Rescue|Second-Chance|Sedentary-Lifestyle|Self-Certified|Separated-Pureed|Service-As-A-Scale|Shade-Grown|Shade-Loving|Ship-killer|Shop-Door-Mounted|Shuffle-in-Distance|Sight-Impaired|Single-Cuddle|Single-Document|Site-Specific-Feature|Small-Bore-Kits|Small-Bore Kits|Small Flock|Small Flock|Software-as-a-Service|Soldier-Led|Solid-State|Soul-Tracks|Square-Rigged|State-Owned-Era|Stealth-in-Depth|Step-Change|Step-Up|Stern-End|Stop-Prime-Go-Stop-Prime-Go|Stop-Start|Store-Bought|Strong-Scanning-Electron-Microscope|Subject-Of-Discourse|Subject-of-discourse|Swap-A-Gobbing|Table-of-Contents|Talk-In|Technology-Independent-Radio-Resource-Management|Thin-Process|Thin-Process-Infrastructure|Three-Color|Three-Way|Three-Weeks-Long|Three-Weeks-long|Thumb-Truck|Timber-Getter|Timber-Getting|Time-Based|Time-Limited|Time-Out|Time-Scales|Tong-Classic|Top-Bracing-Insistence|Top-Down|Topdown|Top-Level-Core-Spirit|Total-Recoil|Touch-Sensitive|Track-And-Trace|Trident-Equipped|Trigger-Determine|Truth-Conditions|Tumor-Necrosis-Factor|Two-Stroke|Underhand-Throwing|Un-Expended|Unicode-based|U n i x V 6|U n i x V 7|U n i x v 6|U n i x v 7|Unix-Based|Unix-based|Up-Front|Up-hills|Up-Threat|U S S P A S|U S S P a S|U S S P s|Value-Add|Voice-over-IP|Voyage-Class|VSAT-based|Wait-and-See|Walk-In|Warm-Up|Web-5|Wind-Funnelling-Noise|Wire-Wheeled|Wish-Island|Working-to-Rule|Work-Out-To-Fat-Burning|Work-price|Wrist-Mounted|Yellow-Dot|Yet-Another-Hierarchical-Officious-Oracle|You-Drain-The-Life-Out-of-Me|Zeros-Counter|Zigzag" +
            "|(Begins a smart upper case phrase unhyphenated):Ap Indained|AP Indained|Ap indained|Assails all|A start|A START|A Start|A-Start|Arcshell|ARGOSS Systems|Arrow 64 '|Arrow 64'|Arrow 128 '|Arrow 128'|A Valid|Auto 64|Bad Tempered Electronic Mail System|Biting Crosses|Black Belt|Black Artillery|Black Death|Bloop player|Blue Moon|Blue Ring|Burning Jobs|Burning Job|Burning Crosses|Bus Disconnects|Castor 64|Cosmos' : Psycho Abus Program|Cosmos : Psycho Abus Program|Competion I|Computer Power Benchmarks|Coronation|Crazy Zoom 64|Creative Computer|D S B Q|D S s V D|D S L V|D S S V D|DTP FILING SYSTEM|Design Ship Differential|Direct dialing|Dog Cone|Douple-Stacs-Compatible|Double Stacs compatible|EasyBlank|Executive-Level|Extreme Adventure|F N|F1Links|Factron67/67A|Fraunhofer-Institut|Fun Room|Get II 64|Good Morning|Graueline|Hack Attack|Half scale|Half-Scale|Hallöle que tas belle|Hatching baddies|Have-Been|Have been|Holiday Party|Intel Leads|Intel-Leads|IPV4/IPV6|Jazz Time|Jeroboam|Job-specific|Job-specific|Jobs On|Jobs of|Jobs are|King Quick|King-Quick|King Rusty|Kipper spin: thief your computer|Kipper spin|Laut-Die-Goose|Legendary Cars|lift-pump|L S I 6 0 5 1 A Y 4 6 8|Magli, Sew Up Can|Making backup copies|Malfunction|Monks and electron dot|Monks And Electron Dots|Monks 'n Electron Dot|Move It 64|Nefarious Plot|Night dive|Night-Dive|Night Cycle|Nightly Cycle|No Fear/No Smoking|Noobie-Bcam|Ocean-Mariner|Optomia|ORDER COMMS|Orient-IT|Out of sight|Out-of-sight|Out of memory|Outsoles|Palm's|P A U S Month|Penny's|People who (are contented|aren't contented)|Piscine Chance for your Freedom|Port Crown|Profit protection|Real airplane|Real-airplane|Reference-Blue|Renegade Deals in Power|Russian-ness|Rust: Terminal|Safety Category|Sail Plan|Sailplan|Sample threshold|S Charger-Version|S Charger-BMK|S G I 2 0 0|S G I|S J I 2 0|Shorter Rollerskates With Bigger Wheels|Short-circuit|Shrink-wrapped|Short types|Self-tape|Side-by-Side|Single Cross|Single, Satin|Skate-board-like|Sky Diving|Sly-Nin|Snippy Property Tee|Snippy property tee|S O S A derivative|S O S and telegraphy|So on|Soft Tempered Electronic Mail System|Space-Drop desks|Spare cycles|Space drop|Space-drop|Standard-principle|Standard principle|Starting Point|Springreload|State-of-play|Stop Vis Traffic Mode|Stop Vis Mode|Straw-man|Spiked magazine|Steam Sausage Up|Straw-men|Stupidity.|Subject-Area|Subject-area|Sue's|Summong Unit|Summong the Computer|Sundown Story's is Blue Queen|Superium Thinness|Sweet and Salty's Delemma|Temporarily|Texas Dragonfly 64|Ten Pollers|Tennis television coverage|Ten-pollers|Ten west|Totem Poll|Touch Type Typing Tutor|Toy-poodles|Trachoma: Still The Scourge|Trock it 64|Trumpy butch|Tuxedo's|Undapped|Underfill|Up-dated|U S S|U S S R|Vector Viper|Veeco Dynamics Sale|verify sample format|brutal virility|Virtual Motherboard|Water gas|Waterproof-Jaqueres|Web site|Web-site|Wet pointing|Well-load T-006|Wicked Witch|Winde-die-Winde|Worse too|Word And Figure|York's'|Your Country Music Favorites";
        // This following contain a series of words from SmartUpperList that need to be capitalised if they are in caplock when they
        // appear at the start of a phrase if they are followed by another single word that in Caplock
        // There is only one caplock word few enough for a standard capitalisation -
        // If the Caplock phrase continues we use the SmartUpper to split into the appropriate capthreshold
        public static readonly string NonHyphenatedWords =
            "(Begins a smart Upper case UNhyphenated phrase only):Basic-ally Basic|Basic-Ally Basic|" +
            "Basic-ally-centred|Basic-Ally-Centred|Cohen-Macaulay|Cohen-macaulay|Days-fix|Drop-interval program|" +
            "Drop-Interval Program|Electric Counter-Battery|Electric-Counter-Battery|FT|" +
            "Ground Track|Ground-Track|Ground track|" +
            "Half-inch|half-louvered|half louvered|headtail|" +
            "Headtail|Heart-stopped|Heart-Stopped|Hot-water|I'll|i'll|" +
            "Job-specific Jargon|Jock|KiloVolt|Kilo Volt|A Khan|A-Khan|" +  // A Khan must come before Khan
            "Khan|Late summer|Late-summer|Legal file|Moores Law|More's Law|Mores' Law|Moore's Law|" +
            "Mo-X|Mo X|Mo'X|Multijet-Initiald Command Executive|Multijet Initiated Command Executive|" +
            "Non-Pay|Non Pay|Non-pay|non pay|non-pay|Nvflop|"+
            "Obviate|On-Board Electronics|On-board Electronics|On-Line digit On-board|On-line digit On-board|" +
            "Ortho-Schist|ortho-schist|" +
            "Out-width|Over-The-Top|Over-the-top|Pay-as-you-go|Protected-Retirement|Protected Retirement|" +
            "RDBMS|R35|R60|Resumable-Download|Resumable Download|" +
            "Retain-the-Node-EnableExternal-Procedure|Retain-the-Node-Enable External Procedure|" +
            "Ruby 35|Ruby 60|RT|Safe-before-Safe|Safe before Safe|saline-based solution|Scuff-Flick|" +
            "Secret Wisdom|Side-By-Side|Stir Your assumptions|Stir your assumptions|" +
            "Some-damn-thing|Some damn Thing|Some-damn-thing|SSI|Sui-Spin|Surprise Shot Till|Surprise-Star|Think tank|" +
            "Think-Tank|Titular-Head|Titular head|Tower Day|Tower Year|Tractor-Trailer|Tractor Trailer|Tron Man|" +
            "Unplayed-Countdown games|Utility Patrol|Utility-Patrol|Voter-Interest|Voter Interest|" +
            "When 2001|When 2002|Wind-Up|WordPerfect The Letter Perfect Program of Word Processing|" +
            "Yoshimura-expanded|Yoshimura expanded";
    }
    /// <summary>
    /// Static members only. Each property returns a fresh array on every access, so no caller can
    /// alter the arrays seen by another.
    /// </summary>
    public class SpellingPrefs
    {
        /// <summary>
        /// Written with regex syntax: "I+" covers "I", "II" and "III", "prof+" covers "prof" and
        /// "proff", and "ma[’']am" accepts either a typographic or a plain apostrophe.
        /// </summary>
        public static string[] PersonalTitles => new[] { "I+", "ma[’']am", "prof+", "v", "mister" };
        
        /// <summary>
        /// Six labels in the same order as QuotesToIgnore, so an enum value cast to int indexes its
        /// label. For example, (int)QuotesToIgnore.Guillemet is 3, which selects "Guillemet
        /// (‘British-style’)". Adding a quote style means inserting it at the same position in
        /// both.
        /// </summary>
        public static string[] arrQuoteSymbols => new[] {
            "None", "Double ('ASCII-style')", "Single ('ASCII-style')", "Guillemet (‘British-style’)",
            "Smart double (“typographic-style”)", "Smart single (‘typographic-style’)"
        };

        /// <summary>
        /// Members take the default values 0 to 5 in declaration order. None is 0, so it is also
        /// the value of an unset field of this type.
        /// </summary>
        public enum QuotesToIgnore
        {
            None,
            DoubleAscii,
            SingleAscii,
            Guillemet,
            SmartDouble,
            SmartSingle
        }
    }
    /// <summary>
    /// Holds a pipe-separated word list and a fixed heading string, used to tell table content from
    /// other paragraphs.
    /// </summary>
    public static class TableWords
    {
        /// <summary>
        /// Pipe-separated list that spells out letter case for some items, such as "DF" and "df",
        /// "M" and "m", "A" and "a". The variants "n ns", "n.s. n.s", "“n.s.”" and "n/s" are
        /// separate entries. If the list is used as a regex, the dots in them match any character.
        /// </summary>
        public static readonly string fnTableTitles =
                "Results|Discussion|Conclusion|Appendix|Chart|Key|Example|" +
                "Graph|Figure|Other|n ns|n.s. n.s|“n.s.”|n/s|Total|DF|" +
                "df|M|m|A|a|Value|NB|Significance|";

        /// <summary>
        /// Heading of a column of an analysis-of-variance table, which marks a paragraph as part
        /// of the table rather than its title.
        /// </summary>
        public static readonly string strSAMF = "Sum of Squares";
    }
    /// <summary>
    /// Holds the wildcard menu labels and the option enum. The labels come from an instance method
    /// that builds a new array on each call.
    /// </summary>
    public class WildcardOptions
    {
        /// <summary>
        /// Returns 26 labels, while WildOptions declares 25 members, and the two orders differ
        /// early. Index 2 here is "□", but (int)WildOptions.BeginningofWord is 2, and "Beginning of
        /// word" sits at index 3. The C# escape "\\." yields a single backslash before the dot in
        /// that label.
        /// </summary>
        public string[] SpecialMenu() => new[] {
            "Any character", "Character in range", "□", "Beginning of word", "End of word",
            "() Expression", "@ 1 or more occurrences",
            "! Not", "x#y X, # times", "x@y X, at least # times",
            "[x]The x character", "[tab]Tab character", "\\.The ^ X character", 
            "EM DASH", "EN DASH", "NON-BREAKING HYPHEN", "NON-BREAKING SPACE",
            "ACUTE ACCENT", "ANGSTROM", "CARET", "CEDILLA",
            "GRAVE ACCENT", "LIGATURE", "TILDE", "UMLAUT",
            "OTHER"
        };

        /// <summary>
        /// Members take the values 0 to 24 in declaration order, from AnyCharacter at 0 to Other at
        /// 24. Inserting a member renumbers every member after it.
        /// </summary>
        public enum WildOptions
        {
            AnyCharacter,
            CharacterinRange,
            BeginningofWord,
            EndofWord,
            Expression,
            Not,
            NumOccurrences,
            Previous1orMore,
            OrMoreCharacters,
            LiteralCharacter,
            TabCharacter,
            CaretCharacter,
            EmDash,
            EnDash,
            NonbreakingHyphen,
            NonbreakingSpace,
            Acute,
            Angstrom,
            Caret,
            Cedilla,
            Grave,
            Ligatures,
            Tilde,
            Umlaut,
            Other
        }
    }

    /// <summary>
    /// Two instance methods that return fresh arrays. arrWordsForCase has 11 slots, with words only
    /// at index 2 ("throw"), 4 ("Written"), 6 ("adequate") and 7 ("Headtail"). arrNameCaps has 5
    /// slots, with "Wonder" at 3 and "Written" at 4, so "Written" sits at index 4 in both arrays.
    /// Any reader must skip the null slots.
    /// </summary>
    public class WordsForCase
    {
        // Words that case should be selected for playing with ie Sadder becomes sad?
        public string[] arrWordsForCase() => new[] {null, null,
            "throw", null, "Written", null, "adequate",  // throw is special as we don't want to throw away the t
            "Headtail", null, null, null
        };

        // Words change case for the name or capitalised items
        public string[] arrNameCaps() => new[] {null, null, null, "Wonder", "Written"};
    }
#pragma warning restore 649
}
