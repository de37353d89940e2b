/*
 * Judges a file or directory entry. Its name, full path and extension come out as StringJudge
 * objects, and Exists and NotExists test whether the entry is on disk. Each string property builds
 * a fresh judge on every read, passing null when the target is null, and binds it under its own
 * member name. The two existence checks report a short message and return false when they fail.
 */
using System.IO;

namespace TalvoTec.Judgements
{
    public class FileSystemInfoJudge : ObjectJudge
    {
        #region Instance fields

        private readonly FileSystemInfo _targetInfo;

        #endregion

        public FileSystemInfoJudge(FileSystemInfo aTargetInfo) : this(aTargetInfo, string.Empty) { }

        public FileSystemInfoJudge(FileSystemInfo aTargetInfo, string aTargetName) : base(aTargetInfo, aTargetName)
        {
            _targetInfo = aTargetInfo;
        }

        /// <summary>
        /// Passes null to the base and leaves _targetInfo at its default of null.
        /// </summary>
        internal FileSystemInfoJudge(string aTargetName) : base(null, aTargetName) { }

        #region properties
        public StringJudge Name
        {
            get
            {
                StringJudge judge = null;
                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.Name, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Name");
                return judge;
            }
        }

        public StringJudge FullPath
        {
            get
            {
                StringJudge judge = null;

                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.FullName, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "FullPath");
                return judge;
            }
        }

        public StringJudge Extensions
        {
            get
            {
                StringJudge judge = null;
                if (IsNull)
                {
                    judge = new StringJudge(null, TargetName);
                }
                else if (TargetInfo.Extension.Contains("."))
                {
                    // Drops the leading dot that FileSystemInfo.Extension carries, so ".txt"
                    // becomes "txt". For an entry with no extension, Extension is empty and goes
                    // to the judge unchanged.
                    judge = new StringJudge(TargetInfo.Extension.Substring(1, TargetInfo.Extension.Length - 1), TargetName);
                }
                else
                {
                    judge = new StringJudge(TargetInfo.Extension, TargetName);
                }

                BindFailedInfoChangedEvent(judge, "Extensions");
                return judge;
            }
        }

        public bool Exists
        {
            get
            {
                // A null target fails here, and NotExists fails on it too, so neither check passes
                // for null.
                if (IsNull || !TargetInfo.Exists)
                {
                    OnFailedInfoChanged("exists");
                    return false;
                }
                return true;
            }
        }

        public bool NotExists
        {
            get
            {
                if (IsNull || TargetInfo.Exists)
                {
                    OnFailedInfoChanged("not exists");
                    return false;
                }
                return true;
            }
        }
        #endregion

        protected FileSystemInfo TargetInfo
        {
            get { return _targetInfo; }
        }
    }
}
