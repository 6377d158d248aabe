/*
 * Holds program-wide settings as static fields: wave timing and counters, per-key pick and light
 * status maps, label limits, paging, logging, printer names and a connection string, plus an enum
 * of online status values. Static fields live once per application domain, so every reader and
 * writer shares the same values.
 */
using System.Collections.Generic;
using System;

namespace ZalviRo.Utils
{
/// <summary>
/// Static fields belong to the type rather than to instances, so creating or copying a WmsConstants
/// value neither copies nor resets any of them.
/// </summary>
public struct WmsConstants
    {
        public static DateTime WAVE_LAST_FREE_TIME;
        public static DateTime WAVE_LAST_TIME;
        public static Int32 WAVE_SECONDS;
        public static Int32 MAX_SECONDS_BETWEEN_WAVES = 1200000;
        public static bool AUTO_NEW_WAVE = true;
        public static int WAVE_CNT = 0;
        public static int MAX_COLORS = 9;
        public static int WAVE_TOTAL_SECONDS = 0;
        public static string WAVE_LAST_ORDER = "";
        public static string WAVE_CURRENT_ORDER = "";
        public static int MAX_LABEL_DATA_IN_A_WAVE = 38;
        public static int MAX_CONTROL_DATA_IN_A_WAVE = 1000;
        public static Dictionary<string, int> SEEDS_LABEL_ID = new Dictionary<string, int>();
        public static Dictionary<string, bool> WAVE_CURRENT_PICK_STATUS = new Dictionary<string, bool>();
        public static Dictionary<string, bool> WAVE_CURRENT_LIGHTS_STATUS = new Dictionary<string, bool>();
        public static Dictionary<int, bool> WAVE_CURRENT_LIGHTS_PORT_STATUS = new Dictionary<int, bool>();
       
        public static bool IS_ONLINE_RESTRICT = false;
        public static int  PAGER_SIZE = 100;
        public static bool LOG_SQL_ON = false;

        public static string WCF_UN_AUTH_MESSAGE = "未授权的访问,请登录后再试";
        public static string PRINTER_NAME_CODE = "ZDesigner GT800 (EPL)";
        public static string PRINTER_NAME_A4 = "HP LaserJet Professional P1106";
        public static string SQL_CONN_WMS = "";
        public static bool IS_MENU_EXPANDED = false;



        //使用pda扫描出库排序，或使用分拣最终重排
        public static bool OUT_STOCK_PDA_SCAN = true;

    }

    /// <summary>
    /// Members take the numbers 0 to 4 in declaration order, so reordering or inserting members
    /// changes any stored numeric value.
    /// </summary>
    public enum enumOnlineStatus
    {
        试用,
        正常,
        过期,
        加料,
        禁用
    }



}
