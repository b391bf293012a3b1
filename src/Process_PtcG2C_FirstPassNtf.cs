/*
 * Turns a first-pass notification into an AppsFlyer event, but only in the three SEA areas checked
 * first. The scene ID's group picks the event prefix: 1102–1105 give "sea", 1110–1115 give "green"
 * and 1120–1125 give "desert". Its last decimal digit picks the level suffix. Any other scene ID
 * or area sends nothing.
 */
using System;
using TALNEVEX;
using XUtliPoolLib;
using XUpdater;

namespace XMainClient
{
	class Process_PtcG2C_FirstPassNtf
	{
        public static void Process(PtcG2C_FirstPassNtf roPtc)
        {
            // CurrentArea is read from the language-setting singleton for each comparison; any
            // area other than these three returns without an event.
            if (XSingleton<XLanguageSettingHelper>.singleton.CurrentArea == XLanguageSettingHelper.Area.SEA_Singapore
                || XSingleton<XLanguageSettingHelper>.singleton.CurrentArea == XLanguageSettingHelper.Area.SEA_Indonesia
                || XSingleton<XLanguageSettingHelper>.singleton.CurrentArea == XLanguageSettingHelper.Area.SEA_Thailand)
            {
                UInt32 sceneID = roPtc.Data.sceneID;
                // Scene IDs outside the three listed groups match no case and send no event.
                switch (sceneID)
                {
                    case 1102:
                    case 1103:
                    case 1104:
                    case 1105:
                        {
                            string level = "";
                            // The level is the last digit plus one, so 1104 % 10 = 4 gives "5" and
                            // the event "sea5". This group's IDs start at 1102, so "sea1" and
                            // "sea2" are never produced here.
                            switch (sceneID % 10)
                            {
                                case 2:
                                    level = "3";
                                    break;
                                case 3:
                                    level = "4";
                                    break;
                                case 4:
                                    level = "5";
                                    break;
                                case 5:
                                    level = "6";
                                    break;
                            }

                            // Every scene ID that reaches this switch sets a level. The guard only
                            // matters if an ID is added to the outer case list without a matching
                            // inner case.
                            if(!string.IsNullOrEmpty(level))
                            {
                                XSingleton<XUpdater.XUpdater>.singleton.XPlatform.AppsFlyerEvent("sea" + level, "");
                            }
                        }
                        break;
                    case 1110:
                    case 1111:
                    case 1112:
                    case 1113:
                    case 1114:
                    case 1115:
                        {
                            string level = "";
                            // Same digit-to-level rule, but this group starts at digit 0: 1110
                            // gives "1" and "green1", and 1115 gives "6" and "green6".
                            switch (sceneID % 10)
                            {
                                case 0:
                                    level = "1";
                                    break;
                                case 1:
                                    level = "2";
                                    break;
                                case 2:
                                    level = "3";
                                    break;
                                case 3:
                                    level = "4";
                                    break;
                                case 4:
                                    level = "5";
                                    break;
                                case 5:
                                    level = "6";
                                    break;
                            }

                            if (!string.IsNullOrEmpty(level))
                            {
                                XSingleton<XUpdater.XUpdater>.singleton.XPlatform.AppsFlyerEvent("green" + level, "");
                            }
                        }
                        break;
                    case 1120:
                    case 1121:
                    case 1122:
                    case 1123:
                    case 1124:
                    case 1125:
                        {
                            string level = "";
                            // Same mapping as the green group, so 1123 % 10 = 3 gives "4", which
                            // is sent as "desert4".
                            switch (sceneID % 10)
                            {
                                case 0:
                                    level = "1";
                                    break;
                                case 1:
                                    level = "2";
                                    break;
                                case 2:
                                    level = "3";
                                    break;
                                case 3:
                                    level = "4";
                                    break;
                                case 4:
                                    level = "5";
                                    break;
                                case 5:
                                    level = "6";
                                    break;
                            }

                            if (!string.IsNullOrEmpty(level))
                            {
                                XSingleton<XUpdater.XUpdater>.singleton.XPlatform.AppsFlyerEvent("desert" + level, "");
                            }
                        }
                        break;
                }
            }
        }
	}
}
