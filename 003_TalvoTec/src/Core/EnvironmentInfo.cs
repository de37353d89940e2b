/*
 * Reports whether a running Visual Studio instance has a debug configuration active, reading this
 * once through COM automation. The state is static, so the first constructor call does the lookup
 * and every later instance only reads the stored values. The lookup tries automation ProgIDs by
 * version number and takes the first that answers. It then reads the solution's active
 * configuration name.
 */
using System;
using System.Runtime.InteropServices;
using EnvDTE;

namespace TalvoTec.Core {
    /// <summary>
    /// VisualStudio実行環境情報を提供するクラス
    /// </summary>
    internal class EnvironmentInfo {
        /// <summary>タスクがアクティブな構成名の文字列</summary>
        private static string _activeConfigName;
        /// <summary>自身のインスタンスに最新の情報をアップデートしたか</summary>
        private static bool _isUpdated;
        /// <summary>タスクのデバッグ中か</summary>
        private static bool _isDebugging;


        /// <summary>インスタンスを初期化し、自身に最新の情報をアップデートする</summary>
        public EnvironmentInfo() {
            update();
        }


        #region プロパティ
        /// <summary>タスクがデバッグ中かどうかをを取得する...IsDebugging</summary>
        public bool IsDebugging {
            get {return _isDebugging;}
        }
        /// <summary>タスクがアクティブな構成名を取得する...ActiveConfigName</summary>
        public string ActiveConfigName {
            get {return _activeConfigName;}
        }
        #endregion

        #region "非公開"プロパティ
        /// <summary>自身のインスタンスに最新の情報をアップデートしたかどうかを取得する...IsUpdated</summary>
        private static bool IsUpdated {
            get {return _isUpdated;}
        }
        #endregion

        #region 非公開メソッド
        /// <summary>情報を現在開いているVSから仕入れる</summary>
        private static void update() {
            if (IsUpdated) {
                return;
            }
            // The flag is set before the lookup, so a lookup that throws is not repeated by later
            // constructors.
            _isUpdated = true;

            updateIsDebuggingProperty();
        }

        /// <summary>取得可能なVisualStudioが使用しているデバッグ状態を返す</summary>
        private static void updateIsDebuggingProperty() {
            DTE dte = null;
            bool isFound = false;
            double versionNo = 5.0;
            while (!isFound) {
                try {
                    // Starting at 5.0 and adding 0.1 per failure, this bound allows about 150
                    // attempts. It then gives up with IsDebugging false and ActiveConfigName left
                    // null.
                    if(20.0 < versionNo) {
                        _isDebugging = false;
                        return;
                    }
                    // Formatting with "#.0" and the invariant culture hides float drift. After ten
                    // additions the sum may differ slightly from 6.0, yet the text is "6.0",
                    // giving the ProgID "VisualStudio.DTE.6.0".
                    dte = (DTE)Marshal.GetActiveObject("VisualStudio.DTE." + versionNo.ToString("#.0", System.Globalization.CultureInfo.InvariantCulture));
                    if (dte == null) {
                        throw new Exception();
                    }
                    isFound = true;
                } catch {
                    versionNo += 0.1;
                }
            }

            foreach (Property config in dte.Solution.Properties) {
                if (config.Name.StartsWith("ActiveConfig")) {
                    _activeConfigName = config.Value.ToString();
                    // The first property whose name starts with ActiveConfig decides the result; a
                    // value such as "Debug|Any CPU" contains "debug" after lowercasing and yields
                    // true.
                    if (config.Value.ToString().ToLower().Contains("debug")) {
                        _isDebugging = true;
                        return;
                    } else {
                        _isDebugging = false;
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
