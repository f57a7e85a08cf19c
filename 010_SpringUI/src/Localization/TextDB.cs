/*
 * Serves the user-interface text for one active language, looked up by a numeric string
 * identifier. Each supported language has its own static array of 100 strings, and a given index
 * holds the same message in every array. SetLanguage only records the choice. GetText then calls
 * CheckAndInitialize, which fills the array for the current language on first use, and reads the
 * slot at the identifier's integer value. Once filled, an array stays in memory for the life of
 * the process. Switching back to that language later reuses it without running its initializer
 * again.
 */
using System;
using System.Linq;

namespace Spring.UI.Localization
{
	/// <summary>
	/// Static-only lookup table. Nothing here is per-instance, so all callers share one current
	/// language and one set of loaded arrays.
	/// </summary>
	internal class TextDB
	{
        /// <summary>
        /// Holds the language that GetText and CheckAndInitialize switch on. It starts as English,
        /// so GetText works without any prior call to SetLanguage.
        /// </summary>
        static SEngine.Localization.Language CurrentLanguage = SEngine.Localization.Language.English;
        /// <summary>
        /// Each language array stays null until its Init method runs. CheckAndInitialize treats
        /// null as "not loaded yet", so these fields must not be reset to a non-null empty array,
        /// or the loader would skip them.
        /// </summary>
        static string[] English = null;
		static string[] French = null;
		static string[] Japanese = null;
		static string[] Spanish = null;
		static string[] Russian = null;
		static string[] German = null;
		static string[] Italian = null;
        /// <summary>
        /// These two field names match the enum member names used in both switches. A new language
        /// needs a field, an Init method and a case in both switches.
        /// </summary>
        static string[] Chinese_Simplified = null;
        static string[] Chinese_Traditional = null;
        #region simple chinese
        /// <summary>
        /// Builds the simplified Chinese table on first use. It is reached only through
        /// CheckAndInitialize when this field is still null, so it normally runs at most once per
        /// process.
        /// </summary>
        static void InitChineseSimplified()
        {
            // The field is assigned before any slot is filled. Its length of 100 sets the valid
            // index range, 0 to 99, for lookups in this language.
            Chinese_Simplified = new string[100];
            // Slot 0 is the same short label in several languages. Each slot's position, not its
            // text, is what ties it to a StringID value.
            Chinese_Simplified[0] = "OK";
            Chinese_Simplified[1] = "取消";
            Chinese_Simplified[2] = "云端存档";
            Chinese_Simplified[3] = "云端存档成功";
            Chinese_Simplified[4] = "云端存档失败";
            Chinese_Simplified[5] = "装载成功";
            Chinese_Simplified[6] = "装载失败";
            Chinese_Simplified[7] = "云端存档";
            Chinese_Simplified[8] = "云端装载";
            // Composite format string with two placeholders. GetText returns it unformatted, so
            // the caller must pass it to string.Format with two arguments. Every translation of
            // index 9 keeps both {0} and {1}, because one call site serves all languages.
            Chinese_Simplified[9] = "你必须登录{0}或{1}才能用云端存档";

            // Indices 10 to 33 cover cloud-save choices, friend codes and display names. The same
            // positions hold the same meanings in every other Init method.
            Chinese_Simplified[10] = "使用云端硬盘";
            Chinese_Simplified[11] = "从云端存档";
            Chinese_Simplified[12] = "目前云端存档";
            Chinese_Simplified[13] = "使用云端存档";
            Chinese_Simplified[14] = "登录Facebook来加Facebook的朋友";
            Chinese_Simplified[15] = "登录iCloud来用这个功能";
            Chinese_Simplified[16] = "服务器发生故障，请稍后再尝试。";
            Chinese_Simplified[17] = "添加好友";
            Chinese_Simplified[18] = "链接户头";
            Chinese_Simplified[19] = "好友数码";
            Chinese_Simplified[20] = "玩家好友数码";
            Chinese_Simplified[21] = "数码添加好友";
            Chinese_Simplified[22] = "打入好友数码，并添加好友";
            Chinese_Simplified[23] = "户头与好友";
            Chinese_Simplified[24] = "未分配数码";
            Chinese_Simplified[25] = "显示名字";
            Chinese_Simplified[26] = "现显示名字";
            Chinese_Simplified[27] = "选择新显示名字";
            Chinese_Simplified[28] = "改变名字";
            Chinese_Simplified[29] = "删除好友";
            Chinese_Simplified[30] = "已成功删除好友";
            Chinese_Simplified[31] = "添加好友";
            Chinese_Simplified[32] = "此账号不存在";
            Chinese_Simplified[33] = "添加成功";

            // Indices 34 to 41 are waiting and connection-error messages. A caller picks one by
            // identifier and gets whichever translation is active.
            Chinese_Simplified[34] = "请稍等";
            Chinese_Simplified[35] = "抱歉！未能连接网络！";
            Chinese_Simplified[36] = "抱歉！服务器无法及时回复。";
            Chinese_Simplified[37] = "抱歉！无法连上服务器。";
            Chinese_Simplified[38] = "抱歉！发生了不明故障。";
            Chinese_Simplified[39] = "没有登录Pixona服务器！请登录任何一个游戏或社交平台来用这个功能。";
            Chinese_Simplified[40] = "你的云端存档里面是空的";
            Chinese_Simplified[41] = "请登录谷歌游戏来用这个功能";
            Chinese_Simplified[42] = "联络我们";
            Chinese_Simplified[43] = "朋友";
            Chinese_Simplified[44] = "设置";
            Chinese_Simplified[45] = "语言";
            Chinese_Simplified[46] = "音量";
            Chinese_Simplified[47] = "致谢名单";
            Chinese_Simplified[48] = "选择语言";
            Chinese_Simplified[49] = "音量设置";
            Chinese_Simplified[50] = "下载与玩《最后的维京人》 来连接你的Pixona帐户！";
            Chinese_Simplified[51] = "你的Pixona帐户连接了《最后的维京人》！";
            Chinese_Simplified[52] = "谢谢你把Pixona帐户连接了《最后的维京人》！ 作为奖励，你可以解放与玩新角色：耶力克·血斧。";
            Chinese_Simplified[53] = "去商店";
            Chinese_Simplified[54] = "开锁";
            // Single-placeholder string. The caller formats it with one argument; a format call
            // supplying no arguments would throw FormatException. The tilde before {0} is kept
            // as-is, since GetText performs no processing on returned text.
            Chinese_Simplified[55] = "谢谢你把Pixona帐户连接了《最后的维京人》！ 请等一下再回来解放新角色：耶力克·血斧。";
            Chinese_Simplified[56] = "观看";

            Chinese_Simplified[57] = "退出";
            Chinese_Simplified[58] = "社交登录";

            Chinese_Simplified[59] = "公会";

            Chinese_Simplified[60] = "请求入会";
            Chinese_Simplified[61] = "创建公会";
            Chinese_Simplified[62] = "查看公会";
            Chinese_Simplified[63] = "公会信息";
            Chinese_Simplified[64] = "查询公会ID";

            Chinese_Simplified[65] = "游戏服务";
            Chinese_Simplified[66] = "逐出失敗，因为他还在公会里";
            Chinese_Simplified[67] = "打入公会数码";
            Chinese_Simplified[68] = "去登录网页";
            Chinese_Simplified[69] = "公会创建成功! ";
            Chinese_Simplified[70] = "公会创建失敗!";
            // Takes one argument through {0}, the same as index 71 in the English table, so one
            // formatting call works for every language.
            Chinese_Simplified[71] = "確定要注册公会{0}?";
            Chinese_Simplified[72] = "加入";
            Chinese_Simplified[73] = "邀请朋友进公会";
            Chinese_Simplified[74] = "邀请";
            Chinese_Simplified[75] = "逐出公会";
            Chinese_Simplified[76] = "更改";
            Chinese_Simplified[77] = "游戏服务";
            Chinese_Simplified[78] = "连接游戏";
            Chinese_Simplified[79] = "变更职位";
            Chinese_Simplified[80] = "选择对~{0}做些什么? ";
            Chinese_Simplified[81] = "退出公会成功!";
            Chinese_Simplified[82] = "退出公会失敗！";
            Chinese_Simplified[83] = "確定要退出公会？";
            Chinese_Simplified[84] = "无法找到公会";
            Chinese_Simplified[85] = "公会加入成功！";
            Chinese_Simplified[86] = "公会加入失败！";
            // Index 87 also carries one {0}. The argument goes after the success wording, matching
            // its position in the English version.
            Chinese_Simplified[87] = "成功! 新显示名字现在是~{0}";
            Chinese_Simplified[88] = "改变名字失败，请稍后再试！";
            Chinese_Simplified[89] = "抱歉！服务器无法连接！";
            Chinese_Simplified[90] = "确定要把名字改成~{0}吗?";
            Chinese_Simplified[91] = "改变名字";
            Chinese_Simplified[92] = "N服务器无法连接，请稍后再试！";
            Chinese_Simplified[93] = "已经加入";
            Chinese_Simplified[94] = "登出";
            Chinese_Simplified[95] = "登出Facebook?";
            Chinese_Simplified[96] = "Select Friends to Add";
            Chinese_Simplified[97] = "Member Count";
            Chinese_Simplified[98] = "Leader";
            // Index 99 is the last slot. An identifier whose integer value is 100 or more, or
            // negative, throws IndexOutOfRangeException in GetText for every language.
            Chinese_Simplified[99] = "Member";
        }//end InitChineseSimplified()
        #endregion

        #region traditional chinese
        /// <summary>
        /// Builds the traditional Chinese table, mirroring the simplified one slot for slot. Like
        /// every initializer, it is private to this class and invoked only from
        /// CheckAndInitialize's null guard.
        /// </summary>
        static void InitChineseTraditional()
        {
            // Allocates the full 100-slot array up front, so the null check in CheckAndInitialize
            // fails from this point on.
            Chinese_Traditional = new string[100];
            Chinese_Traditional[0] = "OK";
            Chinese_Traditional[1] = "取消";
            Chinese_Traditional[2] = "雲端存檔";
            Chinese_Traditional[3] = "雲端存檔成功";
            Chinese_Traditional[4] = "雲端存檔失敗";
            Chinese_Traditional[5] = "裝載成功";
            Chinese_Traditional[6] = "裝載失敗";
            Chinese_Traditional[7] = "雲端存檔";
            Chinese_Traditional[8] = "雲端裝載";
            // Same two-placeholder contract as index 9 in every other table. Removing either
            // placeholder here would silently drop an argument for this language only.
            Chinese_Traditional[9] = "你必須登錄{0}或{1}才能用雲端存檔";

            Chinese_Traditional[10] = "使用雲端硬盤";
            Chinese_Traditional[11] = "從雲端存檔";
            Chinese_Traditional[12] = "目前云端存檔";
            Chinese_Traditional[13] = "使用雲端存檔";
            Chinese_Traditional[14] = "登錄Facebook來加Facebook的朋友";
            Chinese_Traditional[15] = "登錄iCloud來用這個功能";
            Chinese_Traditional[16] = "服務器發生故障，請稍後再嘗試。";
            Chinese_Traditional[17] = "添加好友";
            Chinese_Traditional[18] = "鏈接戶頭";
            Chinese_Traditional[19] = "好友數碼";
            Chinese_Traditional[20] = "玩家好友數碼";
            Chinese_Traditional[21] = "數碼添加好友";
            Chinese_Traditional[22] = "打入好友數碼，並添加好友";
            Chinese_Traditional[23] = "戶頭與好友";
            Chinese_Traditional[24] = "未分配數碼";
            Chinese_Traditional[25] = "顯示名字";
            Chinese_Traditional[26] = "現顯示名字";
            Chinese_Traditional[27] = "選擇新顯示名字";
            Chinese_Traditional[28] = "改變名字";
            Chinese_Traditional[29] = "刪除好友";
            Chinese_Traditional[30] = "已成功刪除好友";
            Chinese_Traditional[31] = "添加好友";
            Chinese_Traditional[32] = "此賬號不存在";
            Chinese_Traditional[33] = "添加成功";

            // Indices 34 to 41 match the simplified table's error messages in meaning and order.
            Chinese_Traditional[34] = "請稍等";
            Chinese_Traditional[35] = "抱歉！未能連接網絡！";
            Chinese_Traditional[36] = "抱歉！服務器無法及時回复。";
            Chinese_Traditional[37] = "抱歉！無法連上服務器。";
            Chinese_Traditional[38] = "抱歉！發生了不明故障。";
            Chinese_Traditional[39] = "沒有登錄Pixona服務器！請登錄任何一個遊戲或社交平台來用這個功能";
            Chinese_Traditional[40] = "你的雲端存檔裡面是空的";
            Chinese_Traditional[41] = "請登錄谷歌遊戲來用這個功能";
            Chinese_Traditional[42] = "聯絡我們";
            Chinese_Traditional[43] = "朋友";
            Chinese_Traditional[44] = "設置";
            Chinese_Traditional[45] = "語言";
            Chinese_Traditional[46] = "音量";
            Chinese_Traditional[47] = "致謝名單";
            Chinese_Traditional[48] = "選擇語言";
            Chinese_Traditional[49] = "音量設置";
            Chinese_Traditional[50] = "下載與玩《最後的維京人》 來連接你的Pixona帳戶！";
            Chinese_Traditional[51] = "你的Pixona帳戶連接了《最後的維京人》！";
            Chinese_Traditional[52] = "謝謝你把Pixona帳戶連接了《最後的維京人》！ 作為獎勵，你可以解放與玩新角色：耶力克·血斧。";
            Chinese_Traditional[53] = "去商店";
            Chinese_Traditional[54] = "開鎖";
            Chinese_Traditional[55] = "謝謝你把Pixona帳戶連接了《最後的維京人》！ 請等一下再回來解放新角色：耶力克·血斧。";
            Chinese_Traditional[56] = "觀看";

            Chinese_Traditional[57] = "退出";
            Chinese_Traditional[58] = "社交登錄";

            Chinese_Traditional[59] = "公會";

            Chinese_Traditional[60] = "請求入會";
            Chinese_Traditional[61] = "創建公會";
            Chinese_Traditional[62] = "查看公會";
            Chinese_Traditional[63] = "公會信息";
            Chinese_Traditional[64] = "查詢公會ID";

            Chinese_Traditional[65] = "遊戲服務";
            Chinese_Traditional[66] = "逐出失敗，因為他還在公會裡";
            Chinese_Traditional[67] = "打入公會數碼";
            Chinese_Traditional[68] = "去登錄網頁";
            Chinese_Traditional[69] = "公會創建成功!";
            Chinese_Traditional[70] = "公會創建失敗!";
            Chinese_Traditional[71] = "確定要註冊公會{0}?";
            Chinese_Traditional[72] = "加入";
            Chinese_Traditional[73] = "邀請朋友進公會";
            Chinese_Traditional[74] = "邀請";
            Chinese_Traditional[75] = "逐出公會";
            Chinese_Traditional[76] = "更改";
            Chinese_Traditional[77] = "遊戲服務";
            Chinese_Traditional[78] = "連接遊戲";
            Chinese_Traditional[79] = "變更職位";
            // One-placeholder prompt. Callers format it the same way regardless of which Chinese
            // variant is active.
            Chinese_Traditional[80] = "選擇對~{0}做些什麼?";
            Chinese_Traditional[81] = "退出公會成功!";
            Chinese_Traditional[82] = "退出公會失敗！";
            Chinese_Traditional[83] = "確定要退出公會？";
            Chinese_Traditional[84] = "無法找到公會";
            Chinese_Traditional[85] = "公會加入成功！";
            Chinese_Traditional[86] = "公會加入失敗！";
            Chinese_Traditional[87] = "成功! 新顯示名字現在是~{0}";
            Chinese_Traditional[88] = "改變名字失敗，請稍後再試！";
            Chinese_Traditional[89] = "抱歉！服務器無法連接！";
            Chinese_Traditional[90] = "確定要把名字改成~{0}嗎?";
            Chinese_Traditional[91] = "改變名字";
            Chinese_Traditional[92] = "服務器無法連接，請稍後再試！";
            Chinese_Traditional[93] = "已經加入";
            Chinese_Traditional[94] = "登出";
            Chinese_Traditional[95] = "登出Facebook?";
            Chinese_Traditional[96] = "Select Friends to Add";
            Chinese_Traditional[97] = "Member Count";
            Chinese_Traditional[98] = "Leader";
            // Final slot, index 99, closing the table at length 100.
            Chinese_Traditional[99] = "Member";
        }//end InitChineseTraditional()
        #endregion
        /// <summary>
        /// Only stores the new language; no table is built here. Loading is deferred to the next
        /// GetText call. Any enum value is accepted, including one with no case in the switches,
        /// which later falls back to English.
        /// </summary>
        internal static void SetLanguage(SEngine.Localization.Language lang)
        {
            // Overwrites the shared static, so the change applies to every caller of GetText from
            // the next lookup onward.
            CurrentLanguage = lang;
        }//end SetLanguage()

        /// <summary>
        /// Returns the string at the identifier's integer value in the current language's table.
        /// Trace: after SetLanguage(French), the first call with an identifier whose value is 1
        /// finds French null, runs InitFrench, then returns French[1], "Annuler". A second call
        /// with the same identifier skips initialization and reads the existing array.
        /// </summary>
        internal static string GetText(StringID id)
        {
            // Must run before the switch. Without it, the first lookup for any language would
            // index a null array and throw NullReferenceException.
            CheckAndInitialize();

            // This switch must list the same languages as the one in CheckAndInitialize. A case
            // added here but not there would read an array that was never loaded.
            switch (CurrentLanguage)
            {
                case SEngine.Localization.Language.English:
                    // The identifier is cast to int and used directly as the array index, so
                    // StringID values must stay within 0 to 99 and in the order the tables are
                    // filled.
                    return English[(int)id];
                case SEngine.Localization.Language.French:
                    return French[(int)id];
                case SEngine.Localization.Language.Japanese:
                    return Japanese[(int)id];
                case SEngine.Localization.Language.Spanish:
                    return Spanish[(int)id];
                case SEngine.Localization.Language.Russian:
                    return Russian[(int)id];
                case SEngine.Localization.Language.German:
                    return German[(int)id];
                case SEngine.Localization.Language.Italian:
                    return Italian[(int)id];
                case SEngine.Localization.Language.Chinese_Simplified:
                    return Chinese_Simplified[(int)id];
                case SEngine.Localization.Language.Chinese_Traditional:
                    return Chinese_Traditional[(int)id];
                // Catches any language value without its own case, such as an undefined enum
                // value. It reads the English table, which CheckAndInitialize's own default branch
                // has already loaded for this case.
                default:
                    return English[(int)id];
            }//end switch
        }//end GetText()

        /// <summary>
        /// Ensures the array for the current language exists, building only that one. Other
        /// languages stay null until they become current, so an unused language costs nothing.
        /// </summary>
        private static void CheckAndInitialize()
        {
            // Its cases mirror GetText's switch one for one, including the default branch, which
            // keeps "array to read" and "array just loaded" the same for every language value.
            switch (CurrentLanguage)
            {
                case SEngine.Localization.Language.English:
                    // The null test makes initialization idempotent: repeated GetText calls in
                    // English run InitEnglish once and reuse the array afterwards.
                    if (English == null)
                    {
                        InitEnglish();
                    }
                    break;
                case SEngine.Localization.Language.French:
                    if (French == null)
                    {
                        InitFrench();
                    }
                    break;
                case SEngine.Localization.Language.Japanese:
                    if (Japanese == null)
                    {
                        InitJapanese();
                    }
                    break;
                case SEngine.Localization.Language.Spanish:
                    if (Spanish == null)
                    {
                        InitSpanish();
                    }
                    break;
                case SEngine.Localization.Language.Russian:
                    if (Russian == null)
                    {
                        InitRussian();
                    }
                    break;
                case SEngine.Localization.Language.German:
                    if (German == null)
                    {
                        InitGerman();
                    }
                    break;
                case SEngine.Localization.Language.Italian:
                    if (Italian == null)
                    {
                        InitItalian();
                    }
                    break;
                // Calls the initializer declared near the top of the class; the case label and
                // field use the same enum member name.
                case SEngine.Localization.Language.Chinese_Simplified:
                    if (Chinese_Simplified == null)
                    {
                        InitChineseSimplified();
                    }
                    break;
                case SEngine.Localization.Language.Chinese_Traditional:
                    if (Chinese_Traditional == null)
                    {
                        InitChineseTraditional();
                    }
                    break;
                // Loads English when the current language has no case of its own, matching
                // GetText's fallback that reads English for the same values.
                default:
                    if (English == null)
                    {
                        InitEnglish();
                    }
                    break;
            }//end switch
        }//end CheckAndInitialize()

        #region English
        /// <summary>
        /// Builds the English table. It is reached either when English is current or through the
        /// default fallback, so it may run even though SetLanguage was never given English.
        /// </summary>
        private static void InitEnglish()
        {
            // Fixes this table at 100 entries, the same length as every other language, so a valid
            // identifier never goes out of range in one language but not another.
            English = new string[100];
            English[0] = "OK";
            English[1] = "Cancel";
            English[2] = "Cloud save";
            English[3] = "Cloud save success.";
            English[4] = "Cloud save failed.";
            English[5] = "Load successful";
            English[6] = "Load failed";
            English[7] = "Save to cloud";
            English[8] = "Load from cloud";
            // Example: string.Format(English[9], "A", "B") yields the sentence with "A" and "B" in
            // the two sign-in slots. GetText only returns the template; formatting is the caller's
            // step.
            English[9] = "You must sign in into {0} or {1} to use the cloud save feature.";

            English[10] = "Use Google Drive";
            English[11] = "Save from cloud";
            English[12] = "Current save";
            English[13] = "Use cloud save";
            English[14] = "Sign in to Facebook to add friends from Facebook";
            English[15] = "Sign in to iCloud to use this feature";
            English[16] = "Waiting for server connection";
            English[17] = "Add Friends";
            English[18] = "Linked accounts";
            English[19] = "Friend code";
            English[20] = "Your user code";
            English[21] = "Add friend from code";
            English[22] = "Type in a user code to add them to your connections";
            English[23] = "Account and Friends";
            English[24] = "No code has been assigned yet";
            English[25] = "Display name";
            English[26] = "Current display name";
            English[27] = "Select a new display name";
            English[28] = "Change name";
            English[29] = "Remove";
            English[30] = "Friends successfully removed";
            English[31] = "Add friend";
            English[32] = "The user does not exist";
            English[33] = "Added successfully";

            // Indices 34 to 41 start the waiting and error-message block. Slot positions here set
            // the meaning that every other language follows.
            English[34] = "Waiting";
            English[35] = "Error: No Internet connection detected.";
            English[36] = "Error: Time Out";
            English[37] = "Error: Aldezo server could not be reached.";
            English[38] = "Error: An unknown error Has occurred.";
            English[39] = "Not signed in to Pixona server! Sign in to any social / game platforms to use this feature";
            English[40] = "Your cloud save is empty";
            English[41] = "Please sign in to Google Play games to use this feature";
            English[42] = "Contact Us";
            English[43] = "Friends";
            English[44] = "Options";
            English[45] = "Language";
            English[46] = "Sound";
            English[47] = "Credits";
            English[48] = "Select Language";
            English[49] = "Sound Settings";
            English[50] = "Download and play The Last Vikings to link your pixona account!";
            English[51] = "Your Pixona Account is linked with The Last Vikings!";
            // The double tilde is part of the stored text and is returned unchanged. Index 55 uses
            // the same marker at the same point.
            English[52] = "Thanks for linking your Pixona Account with The Last Vikings!~~As a reward you can now play as Eric Bloodaxe!";
            English[53] = "Visit Store";
            English[54] = "Unlock";
            English[55] = "Thanks For Linking your Pixona Account with the last vikings!~~Come back later to unlock Eric Bloodaxe!";
            English[56] = "View"; 

            English[57] = "Quit";
            English[58] = "Social login";

            English[59] = "Clan";

            English[60] = "Request";
            English[61] = "Create";
            English[62] = "Browse clans";
            English[63] = "View my clan";
            English[64] = "Find clan by ID";
            English[65] = "Game services";
            // Starts with a space, so a caller can append it directly after a name. Index 93
            // follows the same pattern.
            English[66] = " removed failed because they are still in your clan";
            English[67] = "Enter clan code";
            English[68] = "Go to login page";
            English[69] = "Create clan success!";
            English[70] = "Create clan failed!";
            // One {0} argument, following a tilde. Indices 80, 87 and 90 use the same "~{0}" form
            // and take one formatting argument each.
            English[71] = "Are you sure you want to create clan~{0}?";
            English[72] = "Add";
            English[73] = "Invite friends to clan";
            English[74] = "Invite";
            English[75] = "Kick";
            English[76] = "Change";
            English[77] = "Game services";
            English[78] = "Linked games";
            English[79] = "Promote";
            English[80] = "What are you gonna do to~{0}?";
            English[81] = "Exited clan successfully!";
            English[82] = "Exit clan failed!";
            English[83] = "Are you sure you want to leave the clan?";
            English[84] = "Unable to find clan";
            English[85] = "Join clan success!";
            English[86] = "Failed to join clan!";
            English[87] = "Success! Your new display name is now~{0}";
            English[88] = "Change name failed! Please try again later";
            English[89] = "No connection to server!";
            English[90] = "Are you sure you want to change your name to~{0}?";
            English[91] = "Change name";
            English[92] = "Not connected to server, please try again later";
            // Also a suffix with a leading space; appending it to a name "X" gives "X has been
            // added".
            English[93] = " has been added";
            English[94] = "Logout";
            English[95] = "Logout from Facebook?";
            English[96] = "Select Friends to Add";
            English[97] = "Member Count";
            English[98] = "Leader";
            // Last English slot. It closes indices 0 to 99, matching the array length set above.
            English[99] = "Member";
        }//end InitEnglish()
        #endregion English

        #region French
        /// <summary>
        /// Builds the French table on first lookup while French is current. Every slot uses the
        /// same index as its English counterpart.
        /// </summary>
        private static void InitFrench()
        {
            // Allocated at the shared length of 100. Any identifier valid for English is valid
            // here.
            French = new string[100];
            French[0] = "OK";
            French[1] = "Annuler";
            French[2] = "Sauvegarde Cloud";
            French[3] = "Succès de la Sauvegarde Cloud";
            French[4] = "Échec de la Sauvegarde Cloud";
            French[5] = "Succès du Chargement";
            French[6] = "Échec du Chargement";
            French[7] = "Sauvegarder sur le cloud";
            French[8] = "Charger depuis le cloud";
            // Keeps {0} before {1}, as in English, so the same two arguments fill the same slots
            // in this language.
            French[9] = "Vous devez vous connecter à {0} ou {1} pour utiliser la sauvegarde sur cloud.";

            French[10] = "Utiliser Google Drive";
            French[11] = "Sauvegarde du cloud";
            French[12] = "Sauvegarde actuelle";
            French[13] = "Utiliser";
            French[14] = "Connectez-vous à Facebook pour ajouter des amis depuis Facebook";
            French[15] = "Connectez-vous à iCloud pour utiliser cette fonctionnalité";
            French[16] = "En attente de connexion au serveur, veuillez réessayer ultérieurement";
            French[17] = "Ajouter des Amis";
            French[18] = "Comptes Liés";
            French[19] = "Code Ami";
            French[20] = "Votre Code Utilisateur";
            French[21] = "Ajouter un Code Ami";
            French[22] = "ENTREZ UN CODE UTILISATEUR POUR AJOUTER LA PERSONNE À VOS CONTACTS";
            French[23] = "Compte et Amis";
            French[24] = "AUCUN CODE ASSIGNÉ";
            French[25] = "Pseudonyme";
            French[26] = "Pseudonyme Actuel";
            French[27] = "Sélectionner un nouveau pseudonyme";
            French[28] = "Changer de pseudonyme";
            French[29] = "Supprimer Amis";
            French[30] = "Ami Supprimé avec succès.";
            French[31] = "Ajouter un Ami";
            French[32] = "L'Utilisateur N'Existe Pas";
            French[33] = "Succès de l'Ajout";

            // Indices 34 to 41 carry the waiting and error messages, aligned with the English
            // block.
            French[34] = "En Attente";
            French[35] = "Erreur: Aucune Connexion Internet Détectée.";
            French[36] = "Erreur: Le Serveur Ne Répond Pas Assez Rapidement.";
            French[37] = "Erreur: Impossible D'Atteindre Le Serveur Aldezo";
            French[38] = "Erreur: Une Erreur Inconnue Est Survenue.";
            French[39] = "Non connecté au serveur Pixona ! Connectez-vous à n'importe quelle plateforme sociale/de jeu pour utiliser cette fonctionnalité";
            French[40] = "Votre sauvegarde cloud est vide";
            French[41] = "VEUILLEZ VOUS CONNECTER À GOOGLE PLAY JEUX POUR UTILISER CETTE FONCTIONNALITÉ";
            French[42] = "Nous Contacter";
            French[43] = "Amis";
            French[44] = "Options";
            French[45] = "Langue";
            French[46] = "Son";
            French[47] = "Crédits";
            French[48] = "Sélectionnez Votre Langue";
            French[49] = "Paramètres Sonores";
            French[50] = "Téléchargez et jouez à The Last Vikings pour lier votre compte Pixona !";
            French[51] = "Votre compte Pixona est maintenant lié avec The Last Vikings !";
            French[52] = "Merci d'avoir lié votre compte Pixona avec The Last Vikings !~~En récompense";
            French[53] = "Visiter Boutique";
            French[54] = "Débloquer";
            French[55] = "Merci d'avoir lié votre compte Pixona avec The Last Vikings !~~Revenez plus tard pour débloquer Eric Hache-Sanglante !";
            French[56] = "Voir";

            French[57] = "Quitter";
            French[58] = "Connexion sociale";

            French[59] = "Clan";

            French[60] = "Request";
            French[61] = "Create";
            French[62] = "Browse clans";
            French[63] = "View my clan";
            French[64] = "Find clan by ID";
            French[65] = "Game services";
            French[66] = " removed failed because they are still in your clan";
            French[67] = "Enter clan code";
            French[68] = "Go to login page";
            French[69] = "Create clan success!";
            French[70] = "Create clan failed!";
            // One-argument template. Callers format it the same way as English index 71.
            French[71] = "Are you sure you want to create clan~{0}?";
            French[72] = "Add";
            French[73] = "Invite friends to clan";
            French[74] = "Invite";
            French[75] = "Kick";
            French[76] = "Change";
            French[77] = "Game services";
            French[78] = "Linked games";
            French[79] = "Promote";
            French[80] = "What are you gonna do to~{0}?";
            French[81] = "Exit clan successfully!";
            French[82] = "Exit clan failed!";
            French[83] = "Are you sure you want to leave the clan?";
            French[84] = "Unable to find clan";
            French[85] = "Join clan success!";
            French[86] = "Failed to join clan!";
            French[87] = "Success! Your new display name is now~{0}";
            French[88] = "Change name failed! Please try again later";
            French[89] = "No connection to server!";
            French[90] = "Are you sure you want to change your name to~{0}?";
            French[91] = "Change name";
            French[92] = "Not connected to server, please try again later";
            French[93] = " has been added";
            French[94] = "Logout";
            French[95] = "Logout from Facebook?";
            French[96] = "Select Friends to Add";
            French[97] = "Member Count";
            French[98] = "Leader";
            // Index 99, the last slot in the French table.
            French[99] = "Member";
        }//end InitFrench()
        #endregion French

        #region German
        /// <summary>
        /// Builds the German table on first lookup with German current. The layout follows the same
        /// 0 to 99 index scheme as the other tables.
        /// </summary>
        private static void InitGerman()
        {
            // Assigning the array here makes the null guard in CheckAndInitialize false for German
            // from now on.
            German = new string[100];
            German[0] = "";
            German[1] = "";
            German[2] = "";
            German[3] = "";
            German[4] = "";
            German[5] = "";
            German[6] = "";
            German[7] = "";
            German[8] = "";
            German[9] = "";

            German[10] = "";
            German[11] = "";
            German[12] = "";
            German[13] = "";
            German[14] = "";
            German[15] = "";
            German[16] = "";
            German[17] = "";
            German[18] = "";
            German[19] = "";
            German[20] = "";
            German[21] = "";
            German[22] = "";
            German[23] = "";
            German[24] = "";
            German[25] = "";
            German[26] = "";

            German[27] = "";
            German[28] = "";
            German[29] = "";
            German[30] = "";
            German[31] = "";
            German[32] = "";
            German[33] = "";
            German[34] = "";
            German[35] = "";
            German[36] = "";
            German[37] = "";
            German[38] = "";
            German[39] = "";
            German[40] = "";
            German[41] = "";
            German[42] = "";
            German[43] = "";
            German[44] = "";
            German[45] = "";
            German[46] = "";
            German[47] = "";

            German[48] = "";
            German[49] = "";

            German[50] = "";

            German[51] = "";
            German[52] = "";
            German[53] = "";
            German[54] = "";
            German[55] = "";
            German[56] = "";

            German[57] = "";
            German[58] = "";
            German[59] = "";
            German[60] = "";
            German[61] = "";
            German[62] = "";
            German[63] = "";
            German[64] = "";
            German[65] = "";
            German[66] = "";
            German[67] = "";
            German[68] = "";
            German[69] = "Create clan success!";
            German[70] = "Create clan failed!";
            // Carries one {0} placeholder, so callers supply a single formatting argument, as for
            // every language at this index.
            German[71] = "Are you sure you want to create clan~{0}?";
            German[72] = "Add";
            German[73] = "Invite friends to clan";
            German[74] = "Invite";
            German[75] = "Kick";
            German[76] = "Change";
            German[77] = "Game services";
            German[78] = "Linked games";
            German[79] = "Promote";
            German[80] = "What are you gonna do to~{0}?";
            German[81] = "Exit clan successfully!";
            German[82] = "Exit clan failed!";
            German[83] = "Are you sure you want to leave the clan?";
            German[84] = "Unable to find clan";
            German[85] = "Join clan success!";
            German[86] = "Failed to join clan!";
            German[87] = "Success! Your new display name is now~{0}";
            German[88] = "Change name failed! Please try again later";
            German[89] = "No connection to server!";
            German[90] = "Are you sure you want to change your name to~{0}?";
            German[91] = "Change name";
            German[92] = "Not connected to server, please try again later";
            German[93] = " has been added";
            German[94] = "Logout";
            German[95] = "Logout from Facebook?";
            German[96] = "Select Friends to Add";
            German[97] = "Member Count";
            German[98] = "Leader";
            // Closes the German table at index 99.
            German[99] = "Member";
        }//end InitGerman()
        #endregion German

        #region Italian
        /// <summary>
        /// Builds the Italian table on first lookup with Italian current, following the same index
        /// layout as the others.
        /// </summary>
        private static void InitItalian()
        {
            // Allocated at 100 entries, matching the range every other table uses.
            Italian = new string[100];
            Italian[0] = "";
            Italian[1] = "";
            Italian[2] = "";
            Italian[3] = "";
            Italian[4] = "";
            Italian[5] = "";
            Italian[6] = "";
            Italian[7] = "";
            Italian[8] = "";
            Italian[9] = "";

            Italian[10] = "";
            Italian[11] = "";
            Italian[12] = "";
            Italian[13] = "";
            Italian[14] = "";
            Italian[15] = "";
            Italian[16] = "";
            Italian[17] = "";
            Italian[18] = "";
            Italian[19] = "";
            Italian[20] = "";
            Italian[21] = "";
            Italian[22] = "";
            Italian[23] = "";
            Italian[24] = "";
            Italian[25] = "";
            Italian[26] = "";
            Italian[27] = "";
            Italian[28] = "";
            Italian[29] = "";
            Italian[30] = "";
            Italian[31] = "";
            Italian[32] = "";
            Italian[33] = "";

            Italian[34] = "";
            Italian[35] = "";
            Italian[36] = "";
            Italian[37] = "";
            Italian[38] = "";
            Italian[39] = "";
            Italian[40] = "";
            Italian[41] = "";
            Italian[42] = "";
            Italian[43] = "";
            Italian[44] = "";
            Italian[45] = "";
            Italian[46] = "";
            Italian[47] = "";
            Italian[48] = "";
            Italian[49] = "";
            Italian[50] = "";
            Italian[51] = "";
            Italian[52] = "";
            Italian[53] = "";
            Italian[54] = "";
            Italian[55] = "";
            Italian[56] = "";

            Italian[57] = "";
            Italian[58] = "";

            Italian[59] = "";

            Italian[60] = "";
            Italian[61] = "";
            Italian[62] = "";
            Italian[63] = "";
            Italian[64] = "";

            Italian[65] = "";
            Italian[66] = "";
            Italian[67] = "";
            Italian[68] = "";
            Italian[69] = "Create clan success!";
            Italian[70] = "Create clan failed!";
            // One-placeholder template, formatted by the caller with a single argument.
            Italian[71] = "Are you sure you want to create clan~{0}?";
            Italian[72] = "Add";
            Italian[73] = "Invite friends to clan";
            Italian[74] = "Invite";
            Italian[75] = "Kick";
            Italian[76] = "Change";
            Italian[77] = "Game services";
            Italian[78] = "Linked games";
            Italian[79] = "Promote";
            Italian[80] = "What are you gonna do to~{0}?";
            Italian[81] = "Exit clan successfully!";
            Italian[82] = "Exit clan failed!";
            Italian[83] = "Are you sure you want to leave the clan?";
            Italian[84] = "Unable to find clan";
            Italian[85] = "Join clan success!";
            Italian[86] = "Failed to join clan!";
            Italian[87] = "Success! Your new display name is now~{0}";
            Italian[88] = "Change name failed! Please try again later";
            Italian[89] = "No connection to server!";
            Italian[90] = "Are you sure you want to change your name to~{0}?";
            Italian[91] = "Change name";
            Italian[92] = "Not connected to server, please try again later";
            Italian[93] = " has been added";
            Italian[94] = "Logout";
            Italian[95] = "Logout from Facebook?";
            Italian[96] = "Select Friends to Add";
            Italian[97] = "Member Count";
            Italian[98] = "Leader";
            // Final Italian slot, index 99.
            Italian[99] = "Member";
        }//end InitItalian()
        #endregion Italian

        #region Japanese
        /// <summary>
        /// Builds the Japanese table. Its translations keep the placeholders of the English entries
        /// at the same indices, though their position in the sentence differs.
        /// </summary>
        private static void InitJapanese()
        {
            // Allocated before filling, at the shared length of 100.
            Japanese = new string[100];

            Japanese[0] = "OK";
            Japanese[1] = "キャンセル";
            Japanese[2] = "クラウドセーブ";
            Japanese[3] = "クラウドセーブが完了したよ";
            Japanese[4] = "クラウドセーブに失敗したよ";
            Japanese[5] = "ロード完了";
            Japanese[6] = "ロード失敗";
            Japanese[7] = "クラウドにセーブ";
            Japanese[8] = "クラウドからロード";
            // The two placeholders appear mid-sentence to fit Japanese word order. string.Format
            // still maps the first argument to {0} and the second to {1}, so callers pass them in
            // the same order as for English.
            Japanese[9] = "クラウドセーブを使用するには、{0} か{1}にサインインしてね。";

            Japanese[10] = "グーグルドライブを使ってね。";
            Japanese[11] = "クラウドにセーブ";
            Japanese[12] = "最新のクラウドセーブデータ";
            Japanese[13] = "クラウドセーブを使う";
            Japanese[14] = "フェイスブックの友達を追加するには、フェイスブックにサインインしてね。";
            Japanese[15] = "この機能を使うには、iCloudにサインインしてね。";
            Japanese[16] = "サーバーに接続を試みているよ。後でもう一度試してみてね。";
            Japanese[17] = "友達を追加";
            Japanese[18] = "リンクしたアカウント";
            Japanese[19] = "サインイン状況";
            Japanese[20] = "あなたのユーザーコード";
            Japanese[21] = "友達コードを追加";
            Japanese[22] = "コネクションに友達を追加するには、ユーザーコードを入力してね。";
            Japanese[23] = "アカウントと友達情報";
            Japanese[24] = "コードが入力されていないよ。";
            Japanese[25] = "ニックネーム";
            Japanese[26] = "表示されているニックネーム";
            Japanese[27] = "新しいニックネームを選んでね。";
            Japanese[28] = "名前を変える";
            Japanese[29] = "友達を削除";
            Japanese[30] = "友達の削除が完了したよ。";
            Japanese[31] = "友達を追加";
            Japanese[32] = "ユーザーが存在しないよ。";
            Japanese[33] = "ユーザーを追加したよ。";

            Japanese[34] = "ロード中";
            Japanese[35] = "エラー!インターネットの接続がないよ";
            Japanese[36] = "エラー!サーバーからの応答が遅すぎるよ。";
            Japanese[37] = "エラー!ゲームのサーバーに接続できなかったよ。";
            Japanese[38] = "エラー!予期しないエラーが起こったよ。";
            Japanese[39] = "ピクソナサーバーにサインインしてないよ！フェイスブック等にサインインするとサーバーを使えるようになるよ。";
            Japanese[40] = "クラウドセーブが存在しないよ。";
            Japanese[41] = "この機能を使うには、GOOGLE PLAYにサインインしてね！";
            Japanese[42] = "ご意見ボックス";
            Japanese[43] = "フレンド";
            Japanese[44] = "オプション";
            Japanese[45] = "語源";
            Japanese[46] = "サウンド";
            Japanese[47] = "クレジット";
            Japanese[48] = "語源を選択";
            Japanese[49] = "サウンド設定";
            Japanese[50] = "ラストヴァイキングをダウンロードして、ピクソナアカウントとリンクしよう！";
            Japanese[51] = "ピクソナアカウントがラストヴァイキングとリンクされたよ!";
            // The double tilde sits at the same point as in the English index 52, and GetText
            // returns it untouched.
            Japanese[52] = "ピクソナアカウントをリンクしてくれてありがとう!~~特典として、エリック・ブラッドアクスの島を解放するよ!";
            Japanese[53] = "ストアへ";
            Japanese[54] = "アンロック";
            Japanese[55] = "ピクソナアカウントをラストヴァイキングにリンクしてくれて、ありがとう!~~後で隠しキャラクター、エリックに会いに行ってね!";
            Japanese[56] = "見る";

            Japanese[57] = "ゲームを終了";
            Japanese[58] = "ソーシャルログイン";

            Japanese[59] = "クラン";

            Japanese[60] = "リクエスト";
            Japanese[61] = "作る";
            Japanese[62] = "クランを探す";
            Japanese[63] = "マイクランを見る";
            Japanese[64] = "IDからクランを探す";

            Japanese[65] = "ゲームサービス";
            Japanese[66] = " メンバーを除外できません。まだ、クラン内にメンバーが残っています。";
            Japanese[67] = "クランコードを入力";
            Japanese[68] = "ログインページへ";
            Japanese[69] = "クラン作成完了！";
            Japanese[70] = "クラン作成に失敗";
            Japanese[71] = "本当にクラン{0}を作成しますか??";
            Japanese[72] = "追加";
            Japanese[73] = "クランにフレンドを招待";
            Japanese[74] = "招待";
            Japanese[75] = "除外";
            Japanese[76] = "変更";
            Japanese[77] = "ゲームサービス";
            Japanese[78] = "リンク中のゲーム";
            Japanese[79] = "プロモーション";
            // Here {0} comes first in the sentence, unlike English index 80, yet the single
            // argument still fills it, since placement does not affect how string.Format binds
            // arguments.
            Japanese[80] = "{0}で何をしますか?";
            Japanese[81] = "クランから退出しました。";
            Japanese[82] = "クランから退出できませんでした。";
            Japanese[83] = "本当にクランを離れますか？";
            Japanese[84] = "クランが見つかりませんでした。";
            Japanese[85] = "クランに参加しました！";
            Japanese[86] = "クラン参加に失敗しました！";
            Japanese[87] = "成功！あなたのハンドルネームは{0}になりました！";
            Japanese[88] = "ハンドルネームを変更できませんでしたしばらく時間を置いてから、もう一度お試しください。";
            Japanese[89] = "サーバーに接続できません。";
            Japanese[90] = "本当にニックネームを{0}に変更しますか?";
            Japanese[91] = "ニックネームを変更";
            Japanese[92] = "サーバーに接続できませんでした。また少ししてからお試しください。";
            // Keeps the leading space of the English suffix at index 93, so concatenation after a
            // name behaves the same.
            Japanese[93] = " 追加されました";
            Japanese[94] = "ログアウト";
            Japanese[95] = "フェイスブックからログアウトしますか？";
            Japanese[96] = "Select Friends to Add";
            Japanese[97] = "Member Count";
            Japanese[98] = "Leader";
            // Closes the Japanese table at index 99.
            Japanese[99] = "Member";
        }//end InitJapanese()
        #endregion Japanese

        #region Russian
        /// <summary>
        /// Builds the Russian table on first lookup with Russian current, using the same slot
        /// meanings as English.
        /// </summary>
        private static void InitRussian()
        {
            // Sized at 100 like every table, so all languages accept the same identifier range.
            Russian = new string[100];
            Russian[0] = "OK";
            Russian[1] = "Отмена";
            Russian[2] = "Резервное Копирование";
            Russian[3] = "Резервная Копия сохранена";
            Russian[4] = "Ошибка Резервного Копирования.";
            Russian[5] = "Успешно загружено";
            Russian[6] = "Загрузка потерпела фиаско";
            Russian[7] = "Save to cloud";
            Russian[8] = "Load from cloud";
            // Same two-placeholder template as English index 9, formatted with the same two
            // arguments.
            Russian[9] = "You must sign in into {0} or {1} to use the cloud save feature.";

            Russian[10] = "Use Google Drive";
            Russian[11] = "Save from cloud";
            Russian[12] = "Current save";
            Russian[13] = "Use cloud save";
            Russian[14] = "Sign in to Facebook to add friends from facebook";
            Russian[15] = "Sign in to iCloud to use this feature";
            Russian[16] = "Waiting for server connection";
            Russian[17] = "Add Friends";
            Russian[18] = "Привязанные аккаунты";
            Russian[19] = "Код Друга";                                           
            Russian[20] = "Ваш Код Пользователя";
            Russian[21] = "Добавить Друга с помощью Кода";
            Russian[22] = "ВВЕДИТЕ КОД ПОЛЬЗОВАТЕЛЯ ЧТОБЫ ДОБАВИТЬ ИХ К ВАШИМ СОЕДИНЕНИЯМ";
            Russian[23] = "Аккаунт и Друзья";
            Russian[24] = "КОД ЕЩЕ НЕ БЫЛ ПРИСВОЕН";
            Russian[25] = "Отображаемое Имя";
            Russian[26] = "Текущее Имя";
            Russian[27] = "Выберите новое отображаемое имя";
            Russian[28] = "Изменить Имя";
            Russian[29] = "Удалить Друзей";
            Russian[30] = "Друзья Успешно Удалены.";
            Russian[31] = "Добавить Друга";
            Russian[32] = "Пользователь не существует";
            Russian[33] = "успешно добавлен";

            // Indices 34 to 38 hold the waiting and connection-error messages at the shared
            // positions.
            Russian[34] = "В Ожидании";
            Russian[35] = "Ошибка. Отсутствует Соединение с Интернетом.";
            Russian[36] = "Ошибка. Сервер ответил недостаточно быстро";
            Russian[37] = "Ошибка. Сервер Игры Временно Недоступен.";
            Russian[38] = "Ошибка. Возникла Неизвестная ошибка ";
            Russian[39] = "Not signed in to Pixona server! Sign in to any social / game platforms to use this feature";
            Russian[40] = "Your cloud save is empty";
            Russian[41] = "Please sign in on Google Play games to use this feature";
            Russian[42] = "Contact Us";
            Russian[43] = "Друзья";
            Russian[44] = "Опции";
            Russian[45] = "Язык";
            Russian[46] = "Звук";
            Russian[47] = "Титры";
            Russian[48] = "Выбрать Язык";
            Russian[49] = "Настройки Звука";
            Russian[50] = "Download and play The Last Vikings to link your pixona account!";
            Russian[51] = "Your Pixona Account is linked with the Last Vikings!";
            Russian[52] = "Thanks For Linking your Pixona Account with the last vikings!~~As a reward you can now play as Eric Bloodaxe!";
            Russian[53] = "Visit Store";
            Russian[54] = "Unlock";
            Russian[55] = "Thanks For Linking your Pixona Account with the last vikings!~~Come back later to unlock Eric Bloodaxe!";
            Russian[56] = "Осмотреть";

            Russian[57] = "Выйти";
            Russian[58] = "Social login";

            Russian[59] = "Clan";

            Russian[60] = "Request";
            Russian[61] = "Create";
            Russian[62] = "Browse clans";
            Russian[63] = "View my clan";
            Russian[64] = "Find clan by ID";
            Russian[65] = "Game services";
            Russian[66] = " removed failed because they are still in your clan";
            Russian[67] = "Enter clan code";
            Russian[68] = "Go to login page";
            Russian[69] = "Create clan success!";
            Russian[70] = "Create clan failed!";
            Russian[71] = "Are you sure you want to create clan~{0}?";
            Russian[72] = "Add";
            Russian[73] = "Invite friends to clan";
            Russian[74] = "Invite";
            Russian[75] = "Kick";
            Russian[76] = "Change";
            Russian[77] = "Game services";
            Russian[78] = "Linked games";
            Russian[79] = "Promote";
            Russian[80] = "What are you gonna do to~{0}?";
            Russian[81] = "Exit clan successfully!";
            Russian[82] = "Exit clan failed!";
            Russian[83] = "Are you sure you want to leave the clan?";
            Russian[84] = "Unable to find clan";
            Russian[85] = "Join clan success!";
            Russian[86] = "Failed to join clan!";
            Russian[87] = "Success! Your new display name is now~{0}";
            Russian[88] = "Change name failed! Please try again later";
            Russian[89] = "No connection to server!";
            // One-argument template, matching the placeholder count of the same index elsewhere.
            Russian[90] = "Are you sure you want to change your name to~{0}?";
            Russian[91] = "Change name";
            Russian[92] = "Not connected to server, please try again later";
            Russian[93] = " has been added";
            Russian[94] = "Logout";
            Russian[95] = "Logout from Facebook?";
            Russian[96] = "Select Friends to Add";
            Russian[97] = "Member Count";
            Russian[98] = "Leader";
            // Last Russian slot, index 99.
            Russian[99] = "Member";
        }//end InitRussian()
        #endregion Russian

        #region Spanish
        /// <summary>
        /// Builds the Spanish table on first lookup with Spanish current. It is the last of the
        /// language initializers, and it follows the same 0 to 99 layout.
        /// </summary>
        private static void InitSpanish()
        {
            // Allocated at length 100. After this assignment CheckAndInitialize no longer rebuilds
            // Spanish.
            Spanish = new string[100];
            Spanish[0] = "OK";
            Spanish[1] = "Cancelar";
            Spanish[2] = "Guardar en la Cloud";
            Spanish[3] = "Cloud save success.";
            Spanish[4] = "Cloud save failed.";
            Spanish[5] = "Load successful";
            Spanish[6] = "Load failed";
            Spanish[7] = "Save to cloud";
            Spanish[8] = "Load from cloud";
            // Two placeholders in the same order as English, so one formatting call works across
            // languages.
            Spanish[9] = "You must sign in into {0} or {1} to use the cloud save feature.";

            Spanish[10] = "Use Google Drive";
            Spanish[11] = "Save from cloud";
            Spanish[12] = "Current save";
            Spanish[13] = "Use cloud save";
            Spanish[14] = "Sign in to Facebook to add friends from facebook";
            Spanish[15] = "Sign in to iCloud to use this feature";
            Spanish[16] = "Waiting for server connection";
            Spanish[17] = "Add Friends";
            Spanish[18] = "Linked accounts";
            Spanish[19] = "Friend code";
            Spanish[20] = "Tu Código de Usuario";
            Spanish[21] = "Añadir Amigo Usando Código";
            Spanish[22] = "Type in a user code to add them to your connections";
            Spanish[23] = "Account and Friends";
            Spanish[24] = "No code has been assigned yet";
            Spanish[25] = "Mostrar Nombre";
            Spanish[26] = "Current display name";
            Spanish[27] = "Select a new display name";
            Spanish[28] = "Change name";
            Spanish[29] = "Remove friends";
            Spanish[30] = "Friends successfully removed";
            Spanish[31] = "Añadir Amigo";
            Spanish[32] = "El Usuario No Existe.";            
            Spanish[33] = "añadido exitosamente";

            // Start of the waiting and error block, aligned with index 34 in every other table.
            Spanish[34] = "Esperando";
            Spanish[35] = "Error: No Internet connection detected.";
            Spanish[36] = "Error: The server did not respond quickly enough.";
            Spanish[37] = "Error: Aldezo server could not be reached.";
            Spanish[38] = "Error: An unknown error Has occurred.";
            Spanish[39] = "Not signed in to Pixona server! Sign in to any social / game platforms to use this feature";
            Spanish[40] = "Your cloud save is empty";
            Spanish[41] = "Please sign in on Google Play games to use this feature";
            Spanish[42] = "Contact Us";
            Spanish[43] = "Amigos";
            Spanish[44] = "Opciones";
            Spanish[45] = "Idioma";
            Spanish[46] = "Sonido";
            Spanish[47] = "Créditos";
            Spanish[48] = "Selecciona el Idioma";
            Spanish[49] = "Configuración de Sonido";
            Spanish[50] = "Download and play The Last Vikings to link your pixona account!";
            Spanish[51] = "Your Pixona Account is linked with the Last Vikings!";
            Spanish[52] = "Thanks For Linking your Pixona Account with the last vikings!~~As a reward you can now play as Eric Bloodaxe!";
            Spanish[53] = "Visit Store";
            Spanish[54] = "Unlock";
            Spanish[55] = "Thanks For Linking your Pixona Account with the last vikings!~~Come back later to unlock Eric Bloodaxe!";
            Spanish[56] = "Mirar";

            Spanish[57] = "Quit";
            Spanish[58] = "Social login";

            Spanish[59] = "Clan";
            Spanish[60] = "Request";
            Spanish[61] = "Create";
            Spanish[62] = "Browse clans";
            Spanish[63] = "View my clan";
            Spanish[64] = "Find clan by ID";
            Spanish[65] = "Game services";
            Spanish[66] = " removed failed because they are still in your clan";
            Spanish[67] = "Enter clan code";
            Spanish[68] = "Go to login page";
            Spanish[69] = "Create clan success!";
            Spanish[70] = "Create clan failed!";
            // Single {0} argument, formatted by the caller.
            Spanish[71] = "Are you sure you want to create clan~{0}?";
            Spanish[72] = "Add";
            Spanish[73] = "Invite friends to clan";
            Spanish[74] = "Invite";
            Spanish[75] = "Kick";
            Spanish[76] = "Change";
            Spanish[77] = "Game services";
            Spanish[78] = "Linked games";
            Spanish[79] = "Promote";
            Spanish[80] = "What are you gonna do to~{0}?";
            Spanish[81] = "Exit clan successfully!";
            Spanish[82] = "Exit clan failed!";
            Spanish[83] = "Are you sure you want to leave the clan?";
            Spanish[84] = "Unable to find clan";
            Spanish[85] = "Join clan success!";
            Spanish[86] = "Failed to join clan!";
            Spanish[87] = "Success! Your new display name is now~{0}";
            Spanish[88] = "Change name failed! Please try again later";
            Spanish[89] = "No connection to server!";
            Spanish[90] = "Are you sure you want to change your name to~{0}?";
            Spanish[91] = "Change name";
            Spanish[92] = "Not connected to server, please try again later";
            Spanish[93] = " has been added";
            Spanish[94] = "Logout";
            Spanish[95] = "Logout from Facebook?";
            Spanish[96] = "Select Friends to Add";
            Spanish[97] = "Member Count";
            Spanish[98] = "Leader";
            // Index 99 closes the Spanish table. Identifiers at or above 100 throw
            // IndexOutOfRangeException here as in every language.
            Spanish[99] = "Member";
        }//end InitSpanish()
        #endregion
    }//end TextDB
}
