/*
 * Forwards analytics calls straight to four functions in the native scxcore library. The class
 * holds no fields, so any report data lives on the native side, and every instance reaches that
 * same data.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace Torrenex
{
    public class GameAnalysis
    {
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CGameAnalysisPrepare", CallingConvention = CallingConvention.Cdecl)]
        static private extern string CGameAnalysisPrepare();

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CGameAnalysisGetOtherInfo", CallingConvention = CallingConvention.Cdecl)]
        static private extern string CGameAnalysisGetOtherInfo(string key);

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CGameAnalysisSetOtherInfo", CallingConvention = CallingConvention.Cdecl)]
        static private extern void CGameAnalysisSetOtherInfo(string key, string value);

        [DllImport(TORRENEXCoreDLL, EntryPoint = "CGameAnalysisCommit", CallingConvention = CallingConvention.Cdecl)]
        static private extern void CGameAnalysisCommit();
        
        public GameAnalysis()
        {
        }

        public void Prepare()
        {
            // The string returned by the native prepare call is discarded.
            CGameAnalysisPrepare();
        }

        /// <summary>
        /// 获取自定义上报的信息
        /// </summary>
        public string GetOtherInfo(string key)
        {
            // The result is whatever the native side returns for the key, with no check here.
            return CGameAnalysisGetOtherInfo(key);
        }
        
        /// <summary>
        /// 设置游戏信息
        /// </summary>
        public void SetOtherInfo(string key, string value)
        {
            // Neither argument is checked here, so null or repeated keys go to the native side
            // unchanged.
            CGameAnalysisSetOtherInfo(key, value);
        }

        /// <summary>
        /// 提交
        /// </summary>
        public void Commit()
        {
            CGameAnalysisCommit();
        }
    }
}
